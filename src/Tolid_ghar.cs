/*
 * Spawns Abr at loc every Time seconds through tolid, which starts itself again after each spawn.
 * When New is set, Update adds 0.5 to add each frame, so add goes 0.5, then 1.0. At 1.0 it spawns
 * an extra copy and resets, which is one extra copy every second frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tolid_ghar : MonoBehaviour
{
    public GameObject Abr;
    public Transform loc;
    public float Time;
    public bool New;
    public float add;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("tolid");
    }

    public IEnumerator tolid(){
        yield return new WaitForSeconds(Time);
        Instantiate(Abr,loc.position,Quaternion.identity);
        StartCoroutine("tolid");
    }

    // Update is called once per frame
    void Update()
    {
        if(New){
            add+=0.5f;
            if(add==1){
                Instantiate(Abr,loc.position,Quaternion.identity);
                add=0;
            }
        }
    }
}
