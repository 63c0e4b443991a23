/*
 * Runs a fixed timed sequence once, from Start. Six states, T1 to T6, are played on self. Each is
 * followed by a 9-second phase in which charkh2 stands in for charkh1. After each of the first
 * five phases, one of Box1 to Box5 is switched on. The door's "open" state plays after the last
 * phase. The waits use scaled time, so a timeScale of 0 also halts the sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Asansor_viros : MonoBehaviour {

    public Animator self;
    public Animator door;
    public GameObject Box1;
    public GameObject Box2;
    public GameObject Box3;
    public GameObject Box4;
    public GameObject Box5;
    public GameObject charkh1;
    public GameObject charkh2;

  
	
	void Start ()
    {
        // Started by name, so StopCoroutine("Asan") can end it; the sequence does not loop.
        StartCoroutine("Asan");
	}

    /// <summary>
    /// Summing the waits: T1 at 5 s, Box1 at 14 s, T2 at 31 s, Box2 at 40 s. From then on each step
    /// comes 29 s after the previous one: T3 at 60, T4 at 89, T5 at 118 and T6 at 147. The door
    /// opens at 156 s.
    /// </summary>
    public IEnumerator Asan()
    {
        yield return new WaitForSeconds(5);
        self.Play("T1");
        charkh1.SetActive(false);
        charkh2.SetActive(true);
        yield return new WaitForSeconds(9);
        charkh1.SetActive(true);
        charkh2.SetActive(false);
        Box1.SetActive(true);
        yield return new WaitForSeconds(17);
        self.Play("T2");
        charkh1.SetActive(false);
        charkh2.SetActive(true);
        yield return new WaitForSeconds(9);
        charkh1.SetActive(true);
        charkh2.SetActive(false);
        Box2.SetActive(true);
        yield return new WaitForSeconds(20);
        self.Play("T3");
        charkh1.SetActive(false);
        charkh2.SetActive(true);
        yield return new WaitForSeconds(9);
        charkh1.SetActive(true);
        charkh2.SetActive(false);
        Box3.SetActive(true);
        yield return new WaitForSeconds(20);
        self.Play("T4");
        charkh1.SetActive(false);
        charkh2.SetActive(true);
        yield return new WaitForSeconds(9);
        charkh1.SetActive(true);
        charkh2.SetActive(false);
        Box4.SetActive(true);
        yield return new WaitForSeconds(20);
        self.Play("T5");
        charkh1.SetActive(false);
        charkh2.SetActive(true);
        yield return new WaitForSeconds(9);
        charkh1.SetActive(true);
        charkh2.SetActive(false);
        Box5.SetActive(true);
        yield return new WaitForSeconds(20);
        self.Play("T6");
        charkh1.SetActive(false);
        charkh2.SetActive(true);
        yield return new WaitForSeconds(9);
        charkh1.SetActive(true);
        charkh2.SetActive(false);
        door.Play("open");

    }
    void Update ()
    {
		
	}
}
