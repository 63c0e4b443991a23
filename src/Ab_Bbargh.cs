/*
 * Counts hits from "Tir"-tagged colliders. Each hit replays the Red flash by switching it off and
 * on, spawns Atash2 at Loc and destroys the projectile. Once Update sees eight or more hits, it
 * resets the count, plays "bo_bargh", spawns Atash and clears Bargh on the Abb_Barghi found in
 * Start.
 */
using UnityEngine;

public class Ab_Bbargh : MonoBehaviour
{

	public GameObject Red;
	private Abb_Barghi _Ab;
	public Animator self;
	public GameObject Atash;
	public GameObject Atash2;
	public Transform Loc;
	public int adding;

	void Start () {
		adding = 0;
		_Ab = FindObjectOfType<Abb_Barghi>();
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Tir")
		{
			adding += 1;
			Red.SetActive(false);
			Red.SetActive(true);
			Instantiate(Atash2, Loc.position, Quaternion.identity);
			Destroy(other.gameObject);
		}
	}

	void Update () {

		if (adding == 8)
		{
			adding = 0;
			self.Play("bo_bargh");
			Instantiate(Atash, Loc.position, Quaternion.identity);
			_Ab.Bargh = false;
		}

		// Several trigger hits can land before one Update, so a count past 8 gets the same
		// handling as exactly 8.
		if (adding > 8)
		{
			adding = 0;
			self.Play("bo_bargh");
			Instantiate(Atash, Loc.position, Quaternion.identity);
			_Ab.Bargh = false;
		}
	}
}
