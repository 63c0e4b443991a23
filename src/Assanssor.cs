/*
 * Moves the object downward at Speed units per second every frame. Go_to starts a three-second run
 * at speed 2, and only when Makan is below maghsad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Assanssor : MonoBehaviour
{
    public float Speed;
    public int Makan;
    public int maghsad;
    public float Speda;
    public GameObject seda;
    public Animator self;
    void Start()
    {

    }
    public void Go_to()
    {
        if(Makan < maghsad)
        {
            self.Play("go");
            Speed = 2;
            StartCoroutine("ist");
        }
    }
    public IEnumerator ist ()
    {
        yield return new WaitForSeconds(3);
        Speed = 0;
    }
    // Update is called once per frame
    void Update()
    {
       // The subtraction moves the object down while Speed is positive. Speed 2 for 3 seconds
       // drops it by about 6 units.
       transform.position -= Vector3.up * Speed * Time.deltaTime;
    }
}
