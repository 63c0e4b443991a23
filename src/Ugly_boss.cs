/*
 * Runs a second boss with several named coroutine loops. Raftar picks an attack, and tekrar starts
 * Raftar again every 7 s. bigan starts the repeating Raftar_jump after 10 s. A Player contact runs
 * hiting, and Update starts run once when farar is set. StopCoroutine with a name stops every
 * running coroutine started under that name on this component.
 */
using UnityEngine;
using System.Collections;

public class Ugly_boss : MonoBehaviour {
	/*	public			*/
	public int adding;
	/*	public Transform	*/
	public Transform loc1;
	public Transform Loc_player;
	/*	public GameObject	*/
	public GameObject bulet_rast;
	public GameObject bulet_chap;
	public GameObject bulet_down1;
	public GameObject bulet_down2;
	public GameObject enfj;
	/*	public Animator	*/
	public Animator self;
	/*	public bool			*/
	public bool chap;
	public bool rast;
	public bool hit;
	public bool farar;
	/*	public int		*/
	public int Random_Raftar;
	public int Random_jump;

	/// <summary>
	/// Every Player contact starts another hiting, even if one is already running.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "Player") {
			hit = true;
			StartCoroutine ("hiting");
		}
	}
	void Update () {
		if (adding == 1 && farar == true) {
			adding = 0;
			StartCoroutine ("run");
		}
	}
	/// <summary>
	/// Stops the attack and jump loops and tekrar, then drops six enfj at Loc_player's position at
	/// 3, 5, 7, 8, 9 and 11 s. At the end it clears farar, re-arms adding and restarts tekrar,
	/// which brings Raftar back 7 s later.
	/// </summary>
	public IEnumerator run () {
		self.SetBool ("fire3" ,false);
		self.SetBool ("fire2" ,false);
		self.SetBool ("fire1" ,false);
		self.SetBool ("hit" ,false);
		StopCoroutine ("Raftar");
		StopCoroutine ("Raftar_jump");
		StopCoroutine ("tekrar");
		self.SetBool ("run" ,true);
		yield return new WaitForSeconds (3);
		Instantiate (enfj ,Loc_player.position ,Quaternion.identity);
		yield return new WaitForSeconds (2);
		Instantiate (enfj ,Loc_player.position ,Quaternion.identity);
		yield return new WaitForSeconds (2);
		Instantiate (enfj ,Loc_player.position ,Quaternion.identity);
		yield return new WaitForSeconds (1);
		Instantiate (enfj ,Loc_player.position ,Quaternion.identity);
		yield return new WaitForSeconds (1);
		Instantiate (enfj ,Loc_player.position ,Quaternion.identity);
		yield return new WaitForSeconds (2);
		Instantiate (enfj ,Loc_player.position ,Quaternion.identity);
		self.SetBool ("run" ,false);
		farar = false;
		adding = 1;
		StartCoroutine ("tekrar");
	}
	/// <summary>
	/// Pauses the attack and jump loops during a 2 s "hit" animation, then restarts both.
	/// </summary>
	public IEnumerator hiting () {
		StopCoroutine ("Raftar");
		StopCoroutine ("Raftar_jump");
		self.SetBool ("hit" ,true);
		yield return new WaitForSeconds (2);
		self.SetBool ("hit" , false);
		hit = false;
		StartCoroutine ("Raftar");
		StartCoroutine ("Raftar_jump");
	}
	/// <summary>
	/// Random.Range(1,4) gives 1 to 3, and each case takes 3 s before starting Raftar again. chap
	/// and rast are checked on their own: with both set, two bullets spawn, and with neither set,
	/// none do.
	/// </summary>
	public IEnumerator Raftar () {
		Random_Raftar = Random.Range (1 ,4);
		switch (Random_Raftar) {
		case 1:
			self.SetBool ("fire1" ,true);
			yield return new WaitForSeconds (1);
			if (chap) {
				Instantiate (bulet_chap ,loc1.position ,Quaternion.identity);
			}
			if (rast) {
				Instantiate (bulet_rast ,loc1.position ,Quaternion.identity);
			}
			yield return new WaitForSeconds (1);
			self.SetBool ("fire1" ,false);
			yield return new WaitForSeconds (1);
			StartCoroutine ("Raftar");
			break;
		case 2:
			self.SetBool ("fire2" ,true);
			yield return new WaitForSeconds (1);
			self.SetBool ("fire2" ,false);
			yield return new WaitForSeconds (2);
			StartCoroutine ("Raftar");
			break;
		case 3:
			self.SetBool ("fire3" ,true);
			yield return new WaitForSeconds (1);
			if (chap) {
				Instantiate (bulet_down1 ,loc1.position ,Quaternion.identity);
			}
			if (rast) {
				Instantiate (bulet_down2 ,loc1.position ,Quaternion.identity);
			}
			yield return new WaitForSeconds (1);
			self.SetBool ("fire3" ,false);
			yield return new WaitForSeconds (1);
			StartCoroutine ("Raftar");
			break;
		}
	}
	/// <summary>
	/// Clears all attack bools, then stops Raftar and holds "jump" for 0.5 s. The next jump waits
	/// 15, 20 or 18 s depending on the roll. Attacks resume only when tekrar or hiting starts
	/// Raftar again.
	/// </summary>
	public IEnumerator Raftar_jump () {
		self.SetBool ("fire3" ,false);
		self.SetBool ("fire2" ,false);
		self.SetBool ("fire1" ,false);
		self.SetBool ("hit" ,false);
		Random_jump = Random.Range (1 ,4);
		switch (Random_jump) {
		case 1:
			self.SetBool ("jump" ,true);
			StopCoroutine ("Raftar");
			yield return new WaitForSeconds (0.5f);
			self.SetBool ("jump" ,false);
			yield return new WaitForSeconds (15);
			StartCoroutine ("Raftar_jump");
			break;
		case 2:
			self.SetBool ("jump" ,true);
			StopCoroutine ("Raftar");
			yield return new WaitForSeconds (0.5f);
			self.SetBool ("jump" ,false);
			yield return new WaitForSeconds (20);
			StartCoroutine ("Raftar_jump");
			break;
		case 3:
			self.SetBool ("jump" ,true);
			StopCoroutine ("Raftar");
			yield return new WaitForSeconds (0.5f);
			self.SetBool ("jump" ,false);
			yield return new WaitForSeconds (18);
			StartCoroutine ("Raftar_jump");
			break;
		}
	}
	void Start () {
		adding = 1;
		StartCoroutine ("bigan");
		StartCoroutine ("Raftar");
		StartCoroutine ("tekrar");
	}
	/// <summary>
	/// Holds back the first jump by 10 s after Start.
	/// </summary>
	public IEnumerator bigan () {
		yield return new WaitForSeconds (10);
		StartCoroutine ("Raftar_jump");
	}
	/// <summary>
	/// Restarts itself every 7 s and starts Raftar each time, whether or not a Raftar is still
	/// running.
	/// </summary>
	public IEnumerator tekrar () {
		yield return new WaitForSeconds (7);
		StartCoroutine ("Raftar");
		StartCoroutine ("tekrar");
	}

}
