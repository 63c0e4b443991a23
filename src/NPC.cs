/*
 * Drives an NPC's Animator through a timed loop of bool parameters, chosen by Level. Start picks
 * one of four coroutines. Each one steps through its waits and then starts a fresh copy of itself
 * by name, so the loop repeats for the object's lifetime. A Level outside 1 to 4 starts no
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NPC : MonoBehaviour
{	public int Random_Raftar;
	private Animator Self;
	public int Level;
	// Start is called before the first frame update
	void Start()
	{
		Self = GetComponent<Animator>();
		
		if(Level == 1)
		{
			StartCoroutine("NPC1");
		}
		if(Level == 2)
		{
			StartCoroutine("NPC2");
		}
		if(Level == 3)
		{
			StartCoroutine("NPC3");
		}
		if(Level == 4)
		{
			StartCoroutine("NPC4");
		}
		
	}

	/// <summary>
	/// One pass lasts 9 seconds: 2 idle, 5 walking, then 2 idle.
	/// </summary>
	public IEnumerator NPC1()
	{
		Self.SetBool("walk",false);
		yield return new WaitForSeconds(2.0f);
		Self.SetBool("walk",true);
		yield return new WaitForSeconds(5.0f);
		Self.SetBool("walk",false);
		yield return new WaitForSeconds(2.0f);
		Self.SetBool("walk",true);
		StartCoroutine("NPC1");
	}
	/// <summary>
	/// One pass lasts 15 seconds in total before it restarts.
	/// </summary>
	public IEnumerator NPC2()
	{
		yield return new WaitForSeconds(2.0f);
		Self.SetBool("walk",true);
		yield return new WaitForSeconds(2.0f);
		Self.SetBool("clean",true);
		yield return new WaitForSeconds(5.0f);
		Self.SetBool("walk",false);
		yield return new WaitForSeconds(2.0f);
		Self.SetBool("clean",true);
		yield return new WaitForSeconds(4.0f);
		Self.SetBool("clean",false);
		StartCoroutine("NPC2");
	}
	public IEnumerator NPC3()
	{
		// The integer Random.Range leaves out the upper bound, so this gives 1, 2 or 3 and every
		// pass runs one of the cases below; the passes last 10, 12 or 14 seconds.
		Random_Raftar = Random.Range(1,4);
		switch(Random_Raftar)
		{
			case 1:
				Self.SetBool("shot",true);
				yield return new WaitForSeconds(2.0f);
				Self.SetBool("stand",true);
				yield return new WaitForSeconds(6.0f);
				Self.SetBool("stand",false);
				yield return new WaitForSeconds(2.0f);
				StartCoroutine("NPC3");
			break;

			case 2:
				Self.SetBool("shot",true);
				yield return new WaitForSeconds(3.0f);
				Self.SetBool("stand",true);
				yield return new WaitForSeconds(5.0f);
				Self.SetBool("stand",false);
				yield return new WaitForSeconds(4.0f);
				StartCoroutine("NPC3");
			break;

			case 3:
				Self.SetBool("shot",true);
				yield return new WaitForSeconds(3.0f);
				Self.SetBool("stand",true);
				yield return new WaitForSeconds(10.0f);
				Self.SetBool("stand",false);
				yield return new WaitForSeconds(1.0f);
				StartCoroutine("NPC3");
			break;


		}
	}
	/// <summary>
	/// Alternates 4 seconds standing with 4 seconds walking, 8 seconds per pass.
	/// </summary>
	public IEnumerator NPC4()
	{
		Self.SetBool("stand",true);
		yield return new WaitForSeconds(4.0f);
		Self.SetBool("stand",false);
		Self.SetBool("walk",true);
		yield return new WaitForSeconds(4.0f);
		Self.SetBool("walk",false);
		StartCoroutine("NPC4");
	}


	// Update is called once per frame
	void Update()
	{
		
	}
}
