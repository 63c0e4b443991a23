/*
 * Start hides one, two and three, then the goy coroutine reveals them in order, each 0.1 scaled
 * seconds after the last.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shot_lanvavex : MonoBehaviour {
	public GameObject one;
	public GameObject two;
	public GameObject three;
	

	void Start () {
		one.SetActive(false);
		two.SetActive(false);
		three.SetActive(false);
		StartCoroutine("goy");
	}

	public IEnumerator goy()
	{
		one.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		two.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		three.SetActive(true);		
	}
	
	void Update () {
		
	}
}
