using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Explosive pipe. Any explosion trigger or bullet collision detonates it after 0.2 s.
/// </summary>
public class Enfj_lole : MonoBehaviour
{
    public int adding;
    public GameObject Atash;
    public Transform loc;
    /// <summary>
    /// Every hit starts another coroutine; the first to end stops the rest, so one Atash spawns.
    /// </summary>
    public IEnumerator enf(){
        yield return new WaitForSeconds(0.2f);
        StopCoroutine("enf");
        Instantiate(Atash,loc.position,Quaternion.identity);
        Destroy(gameObject,0.01f);
    }
    void OnTriggerEnter2D(Collider2D other){
        if(other.gameObject.tag =="Enfejar"){
            StartCoroutine("enf");
        }
        if(other.gameObject.tag =="Enfejar_mini"){
            StartCoroutine("enf");
        }
         if(other.gameObject.tag =="Enfejar_Power"){
            StartCoroutine("enf");
        }
    }
     void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Tir_Lizer"){
            StartCoroutine("enf");
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Tir")
        {
            Destroy(other.gameObject);
            StartCoroutine("enf");
        }
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
