/*
 * Destroys any object tagged Enemy_shot1, Tir or NPC_tir that enters this trigger, so such shots
 * stop here.
 */
using UnityEngine;

public class NabodGhar : MonoBehaviour
{
	void Start ()
	{
		
	}

	void Update () {
		
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Enemy_shot1")
		{
			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "Tir")
		{
			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "NPC_tir")
		{
			Destroy(other.gameObject);
		}
	}
}
