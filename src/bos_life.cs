/*
 * Runs a third boss. Raftar picks one of six attacks in a loop until khab is set. khabindan puts
 * it to sleep for 15 s, then wakes it with Boos_Life at 200. Update maps Die_level to the health
 * markers and khashm_level, and passes khashm_level to the Animator as "mosht". Boos_Life falling
 * below 1, or sitting at exactly 300, starts the sleep. Tige reads khab to decide whether to play
 * "tig".
 */
using UnityEngine;
using System.Collections;

public class bos_life : MonoBehaviour {
	/*	public GameObject		*/
	public GameObject atashin;
	/*	public Transform		*/
	public Transform Loc_s1;
	public Transform Loc_s2;
	/*	public int				*/
	public int Die_level;
	/*	public transform	*/
	public Transform loc_bomb;
	public Transform loc_viros;
	/*	public GameOjb		*/
	public GameObject red_body;
	public GameObject red_dahan;
	public GameObject red_sar;
	public GameObject Done;
	/*	public int		*/
	public int Random_Raftar;
	public int random_khab;
	public int khashm_level;
	/*	public float		*/
	public float Boos_Life;
	/*	public GameObject lavel	*/
	public GameObject blod3;
	public GameObject blod4;
	public GameObject blod5;
	public GameObject blod6;
	public GameObject red_blod;
	public GameObject zakhm1;
	public GameObject zakhm2;
	public GameObject Bomb_item;
	public GameObject viros_pac;
	/*	public Animator		*/
	public Animator Self;
	public bool rast;
	public bool chap;
	public bool khab;
	void Start () {
		Die_level = 0;
		StartCoroutine ("Raftar");
		StartCoroutine ("sakoo");
	}
	/// <summary>
	/// Started once from Start. After 120 s it spawns atashin at both points and does not repeat.
	/// </summary>
	public IEnumerator sakoo () {
		yield return new WaitForSeconds (120);
		Instantiate (atashin ,Loc_s1.position, Quaternion.identity);
		Instantiate (atashin ,Loc_s2.position, Quaternion.identity);
	}
	/// <summary>
	/// Drops three Bomb_item 0.5 s apart. Raftar's case 5 starts it alongside its own animation.
	/// </summary>
	public IEnumerator bombi () {
		Instantiate (Bomb_item, loc_bomb.position ,Quaternion.identity);
		yield return new WaitForSeconds (.5f);
		Instantiate (Bomb_item, loc_bomb.position ,Quaternion.identity);
		yield return new WaitForSeconds (.5f);
		Instantiate (Bomb_item, loc_bomb.position ,Quaternion.identity);
		yield return new WaitForSeconds (.5f);
	} 
	/// <summary>
	/// Random.Range(1,7) gives 1 to 6. Cases 1 and 6 are the same, so "mosht_zan" comes up two
	/// times in six. If khab is true on entry, the loop ends, and khabindan restarts it on waking.
	/// </summary>
	public IEnumerator Raftar () {
		if (khab == false) {
			Random_Raftar = Random.Range (1 ,7);
			switch (Random_Raftar) {
			case 1:
				Self.SetBool ("mosht_zan" ,true);
				yield return new WaitForSeconds (1);
				Self.SetBool ("mosht_zan" ,false);
				yield return new WaitForSeconds (6);
				StartCoroutine ("Raftar");
				break;
			case 2:
				Self.SetBool ("eye" ,true);
				yield return new WaitForSeconds (1);
				Self.SetBool ("eye" ,false);
				yield return new WaitForSeconds (4);
				StartCoroutine ("Raftar");
				break;
			case 3:
				Self.SetBool ("viros" ,true);
				yield return new WaitForSeconds (1);
				Instantiate (viros_pac ,loc_viros.position,Quaternion.identity);
				Self.SetBool ("viros" ,false);
				yield return new WaitForSeconds (4);
				StartCoroutine ("Raftar");
				break;
			case 4:
				Self.SetBool ("hard" ,true);
				yield return new WaitForSeconds (1);
				Self.SetBool ("hard" ,false);
				yield return new WaitForSeconds (3);
				StartCoroutine ("Raftar");
				break;
			case 5:
				Self.SetBool ("bomb" ,true);
				StartCoroutine ("bombi");
				yield return new WaitForSeconds (1);
				Self.SetBool ("bomb" ,false);
				yield return new WaitForSeconds (1);
				StartCoroutine ("Raftar");
				break;
			case 6:
				Self.SetBool ("mosht_zan" ,true);
				yield return new WaitForSeconds (1);
				Self.SetBool ("mosht_zan" ,false);
				yield return new WaitForSeconds (6);
				StartCoroutine ("Raftar");
				break;
			}
		}
	}
	/// <summary>
	/// Picks "khab_chap" or "khab_rast" with Random.Range(1,3). It sleeps for 15 s, wakes with
	/// Boos_Life at 200, clears "wake" 2 s later and resumes Raftar.
	/// </summary>
	public IEnumerator khabindan () {	
		khab = true;
		random_khab = Random.Range (1 ,3);
		switch (random_khab) {
		case 1:
			Self.Play ("khab_chap");
			Self.SetBool ("khab" ,true);
			break;
		case 2:
			Self.Play ("khab_rast");
			Self.SetBool ("khab" ,true);
			break;
		}

		yield return new WaitForSeconds (15);
		khab = false;
		Self.SetBool ("wake" ,true);
		Self.SetBool ("khab" ,false);
		Boos_Life = 200;
		yield return new WaitForSeconds (2);
		Self.SetBool ("wake" ,false);
		StartCoroutine ("Raftar");
	}
	void Update () {
		// Die_level is not changed here, so each level re-hides its marker every frame. Levels 1
		// and 2 give khashm_level 2, and level 3 gives 3.
		if (Die_level == 1) {
			khashm_level = 2;
			blod6.SetActive (false);
		}
		if (Die_level == 2) {
			khashm_level = 2;
			blod5.SetActive (false);
		}
		if (Die_level == 3) {
			khashm_level = 3;
			blod4.SetActive (false);
		}
		if (Die_level == 4) {
			blod3.SetActive (false);
			Done.SetActive (true);
		}
		if (khashm_level == 1) {
			Self.SetInteger ("mosht" ,1);
		}
		if (khashm_level == 2) {
			Self.SetInteger ("mosht" ,2);
		}
		if (khashm_level == 3) {
			Self.SetInteger ("mosht" ,3);
		}
		// Refilling to 200 before starting khabindan makes this test false on the next frame, so
		// only one khabindan starts.
		if (Boos_Life < 1) {
			Boos_Life = 200;
			StopCoroutine ("Raftar");
			StartCoroutine ("khabindan");
		}
		// Taking 5 off drops 300 to 295, so this exact-match branch fires once instead of on every
		// frame.
		if (Boos_Life == 300) {
			Boos_Life -= 5;
			red_blod.SetActive (false);
			red_blod.SetActive (true);
			khashm_level = 3;
			StopCoroutine ("Raftar");
			StartCoroutine ("khabindan");
			zakhm2.SetActive (true);
		}
		// If both are set, rast wins: chap is cleared first, so the check below sees chap as
		// false.
		if (rast) {
			chap = false;
		}
		if (chap) {
			rast = false;
		}
	}
}
