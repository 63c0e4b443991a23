using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Dood : MonoBehaviour
{
  public float Time;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("gone");
    }

    /// <summary>
    /// Destroys this object Time seconds after it starts, using scaled time.
    /// </summary>
    public  IEnumerator gone(){
        yield return new WaitForSeconds(Time);
        Destroy(this.gameObject);
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
