/*
 * Single-use trigger: when the Player enters, it activates Effect and Partic if Com is true,
 * otherwise deactivates them, then destroys itself.
 */
using UnityEngine;

public class Rad_O_Bargh : MonoBehaviour
{

	public GameObject Effect;
	public GameObject Partic;
	public bool Com;
	
	void Start ()
	{
		
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player")
		{
			if (Com == true)
			{

				Effect.SetActive(true);
				Partic.SetActive(true);
				Destroy(gameObject);
			}
			else
			{
				Effect.SetActive(false);
				Partic.SetActive(false);
				Destroy(gameObject);
			}
		}
	}

	void Update () {
		
	}
}
