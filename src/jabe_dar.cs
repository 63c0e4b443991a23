/*
 * Counts Tir projectiles that enter the trigger, spawning atash at loc and destroying each one. On
 * the fourth, it plays Jabe_dar and spawns Box at loc2 eleven seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class jabe_dar : MonoBehaviour
{
    public Animator self;
    public Transform loc;
    public Transform loc2;
    public GameObject atash;
    public GameObject Box;
    public int tedad;
    void Start()
    {
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Tir")
        {
            tedad++;
            Instantiate(atash, loc.position, Quaternion.identity);
            Destroy(other.gameObject);
            if(tedad == 4)
            {
                StartCoroutine("Boxing");
            }
        }
    }
    public IEnumerator Boxing()
    {
        // The count is reset first, so four more hits start another cycle even while the wait is
        // running.
        tedad = 0;
        self.Play("Jabe_dar");
        yield return new WaitForSeconds(11);
        Instantiate(Box, loc2.position, Quaternion.identity);
    }
    void Update()
    {
    }
}
