using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class False_ghar : MonoBehaviour
{
    public float Time;
    public GameObject Self;
    public bool Again;
    // Start is called before the first frame update
    void Start()
    {
        Again=true;
        StartCoroutine("gone");
    }

    public IEnumerator gone(){
        Again=false;
       yield return new WaitForSeconds(Time);
        // Keeps re-hiding Self every Time seconds.
        Self.SetActive(false);
        Again=true;
    }


    // Update is called once per frame
    void Update()
    {
        // Again is false while a timer is pending, so only one coroutine runs at a time. A new one
        // starts the frame after each finishes.
        if(Again){
            StartCoroutine("gone");
        }
        
    }
}
