using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pashe : MonoBehaviour
{
    public Animator self;
    private Train_manager _Train_manager;
    public GameObject ten;
    // Start is called before the first frame update
    void Start()
    {
        _Train_manager = FindObjectOfType<Train_manager>();
    }



    /// <summary>
    /// Hitting a "Felezi" object starts a drain of 5 life every 2 seconds that never stops while
    /// this object lives.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Felezi")
        {
            self.Play("pashe2");
            StopCoroutine("nish");
            StartCoroutine("nish");
        }
    }

    public IEnumerator nish()
    {
        yield return new WaitForSeconds(2);
        ten.SetActive(false);
        ten.SetActive(true);
        // A new collision stops this chain and starts it again, so one drain runs.
        _Train_manager.life -= 5;
        StartCoroutine("nish");
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
