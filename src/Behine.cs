/*
 * Turns mohit on while a collider tagged Behine is inside this trigger, and turns it off again
 * when that collider leaves.
 */
using UnityEngine;

public class Behine : MonoBehaviour
{
    public GameObject mohit;

    void Start()
    {
        
    }

    
    void OnTriggerEnter2D(Collider2D other){
        if(other.tag=="Behine"){
            mohit.SetActive(true);
        }
    }
 
    void OnTriggerExit2D(Collider2D other){
         if(other.tag=="Behine"){
            mohit.SetActive(false);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
