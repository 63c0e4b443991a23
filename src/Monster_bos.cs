/*
 * Drives a 2D boss that walks, fires bullet bursts and reacts to hits. A timer loop started in
 * Start fires a burst every 10 seconds. Each Player contact swaps the Chap and Rast flags. Update
 * turns the Hit and Gir flags into one run of Hiter or Giring each, keeps Ro in step with the
 * Animator "walk" bool, and sets the horizontal velocity. Coroutines are started by string name,
 * which lets StopCoroutine("Raftar") cancel them.
 */
using UnityEngine;
using System.Collections;

public class Monster_bos : MonoBehaviour {
	/*	public variable			*/
	public GameObject zereh1;
	public GameObject zereh2;
	public Transform loc;
	public GameObject bulet_rast;
	public GameObject bulet_chap;
	/// <summary>
	/// Shared with Monster_ded and Monster_life: Monster_life sets it false when life reaches 0,
	/// and Monster_ded only takes a full "boshke" hit while it is false, after which it sets it
	/// true.
	/// </summary>
	public bool zereh;
	/// <summary>
	/// Latch for Hit: 2 means ready. Update sets it to 3 when it starts Hiter, and Hiter puts it
	/// back to 2 when it ends, so each hit starts Hiter once.
	/// </summary>
	public int Add;
	/// <summary>
	/// Same latch as Add, but for Gir and Giring.
	/// </summary>
	public int Add2;
	public Animator self;
	public int Speed_walk;
	/// <summary>
	/// Giring copies Speed_walk here before setting it to zero.
	/// </summary>
	public int fake_speed;
	public int Random_Raftar;
	public int Random_hit;
	public int Random_atash;
	private Rigidbody2D _Rigidbody2D;
	/*	public bool		*/
	public bool Hit;
	public bool Rast;
	public bool Chap;
	public bool Ro;
	public bool Gir;
	// Use this for initialization
	void Start () {
		Add = 2;
		Add2 = 2;
		// gole starts a fresh copy of itself each time, so this single call keeps the 10-second
		// firing cycle going.
		StartCoroutine ("gole");
		_Rigidbody2D = GetComponent <Rigidbody2D>();
	}
	public IEnumerator gole () {
		yield return new WaitForSeconds (10);
		StartCoroutine ("Atashin");
		StartCoroutine ("gole");
	}
	/// <summary>
	/// Each Player contact flips the facing flags. When both start false, the else branch runs and
	/// sets Chap, so the first contact always picks Chap.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "Player") {
			if (Chap) {
				Chap = false;
				Rast = true;
			} else {
				Rast = false;
				Chap = true;
			}
		}
	}
	/// <summary>
	/// Does nothing while Hit is true. Random.Range(1,5) over ints gives 1 to 4, since the top is
	/// excluded. Case 1 fires one shot, cases 2 and 3 fire two shots 1 s apart, and case 4 fires at
	/// 0, 1 and 3 s. Chap is checked again for each shot, so a flip partway through a burst changes
	/// the prefab used for the later shots.
	/// </summary>
	public IEnumerator Atashin () {
		if (Hit == false) {
			Random_atash = Random.Range (1,5);
			switch (Random_atash) {
			case 1:
				if (Chap) {
				Instantiate (bulet_chap ,loc.position ,Quaternion.identity);				
				} else {
				Instantiate (bulet_rast ,loc.position ,Quaternion.identity);}
				break;
			case 2:
				if (Chap) {
				Instantiate (bulet_chap ,loc.position ,Quaternion.identity);				
				} else {
				Instantiate (bulet_rast ,loc.position ,Quaternion.identity);}
				yield return new WaitForSeconds (1);
				if (Chap) {
					Instantiate (bulet_chap ,loc.position ,Quaternion.identity);				
				} else {
					Instantiate (bulet_rast ,loc.position ,Quaternion.identity);}
				break;	
			case 3:
				if (Chap) {
				Instantiate (bulet_chap ,loc.position ,Quaternion.identity);				
				} else {
				Instantiate (bulet_rast ,loc.position ,Quaternion.identity);}
				yield return new WaitForSeconds (1);
				if (Chap) {
					Instantiate (bulet_chap ,loc.position ,Quaternion.identity);				
				} else {
					Instantiate (bulet_rast ,loc.position ,Quaternion.identity);}
				break;	
			case 4:
				if (Chap) {
				Instantiate (bulet_chap ,loc.position ,Quaternion.identity);				
				} else {
				Instantiate (bulet_rast ,loc.position ,Quaternion.identity);}
				yield return new WaitForSeconds (1);

				if (Chap) {
					Instantiate (bulet_chap ,loc.position ,Quaternion.identity);				
				} else {
					Instantiate (bulet_rast ,loc.position ,Quaternion.identity);}
				yield return new WaitForSeconds (2);
				if (Chap) {
					Instantiate (bulet_chap ,loc.position ,Quaternion.identity);				
				} else {
					Instantiate (bulet_rast ,loc.position ,Quaternion.identity);}
				break;
			}
		}
	}
	/// <summary>
	/// Random.Range(1,3) gives 1 or 2. Case 1 holds Fire for 5 s, then walks for 10 s. Case 2 holds
	/// Fire2 for 1 s, then walks for 8 s. Each case then restarts Raftar. If Hit is true on entry,
	/// the loop ends here, and only Hiter or Giring start it again.
	/// </summary>
	public IEnumerator Raftar () {
		if (Hit == false) {
			Random_Raftar = Random.Range(1 ,3);
			switch (Random_Raftar) {
			case 1:
				Ro = false;
				self.SetBool ("walk" ,false);
				self.SetBool ("Fire" ,true);
				yield return new WaitForSeconds (5);
				self.SetBool ("Fire" ,false);
				self.SetBool ("Fire2" ,false);
				self.SetBool ("walk" ,true);
				Ro = true;
				yield return new WaitForSeconds (10);
				StartCoroutine ("Raftar");
				break;
			case 2:
				Ro = false;
				self.SetBool ("walk" ,false);
				self.SetBool ("Fire2" ,true);
				yield return new WaitForSeconds (1);
				self.SetBool ("Fire2" ,false);
				self.SetBool ("Fire" ,false);
				self.SetBool ("walk" ,true);
				Ro = true;
				yield return new WaitForSeconds (8);
				StartCoroutine ("Raftar");
				break;
			}
		}
	}
	/// <summary>
	/// Random.Range(1,4) gives 1 to 3. Only 1 plays "Hit", while both 2 and 3 play "Hit2", so
	/// "Hit2" comes up two times in three. After 1 s it clears Hit, re-arms Add, and restarts the
	/// Raftar loop that Update stopped.
	/// </summary>
	public IEnumerator Hiter () {
		self.SetBool ("Fire" ,false);
		self.SetBool ("Fire2" ,false);
		Ro = false;
		Random_Raftar = Random.Range(1 ,4);
		switch (Random_Raftar) {
		case 1:
			self.SetBool ("Hit" ,true);		
			self.SetBool ("walk" ,false);
			break;
		case 2:
			self.SetBool ("Hit2" ,true);		
			self.SetBool ("walk" ,false);
			break;
		case 3:
			self.SetBool ("Hit2" ,true);		
			self.SetBool ("walk" ,false);
			break;
		}
		yield return new WaitForSeconds (1);
		Hit = false;
		Ro = true;
		self.SetBool ("walk" ,true);
		self.SetBool ("Hit2" ,false);
		self.SetBool ("Hit" ,false);
		Add = 2;
		StartCoroutine ("Raftar");
	}
	/// <summary>
	/// Freezes the boss for 25 s with Speed_walk at 0 and the "Gir" animation on. It then sets
	/// Speed_walk to -10 for Chap or 10 for Rast. Rast is checked last, so it wins if both are set.
	/// Finally it restarts the firing and walking loops and re-arms Add2.
	/// </summary>
	public IEnumerator Giring () {
		self.SetBool ("Fire" ,false);
		self.SetBool ("Fire2" ,false);
		fake_speed = Speed_walk;
		Ro = false;
		Speed_walk = 0; 
		self.SetBool ("Gir" ,true);		
		self.SetBool ("walk" ,false);
		self.SetBool ("Hit2" ,false);
		self.SetBool ("Hit" ,false);
		yield return new WaitForSeconds (25);
		zereh1.SetActive (false);
		zereh2.SetActive (false);
		// Turning these objects off and then on again makes Unity run the enable callbacks on
		// their components again.
		zereh1.SetActive (true);
		zereh2.SetActive (true);
		if (Chap) {
			Speed_walk = -10;
		}
		if (Rast) {
			Speed_walk = 10;
		}
		StartCoroutine ("Atashin");
		StartCoroutine ("Raftar");
		Gir = false;
		self.SetBool ("Gir" ,false);
		self.SetBool ("walk" ,true);
		self.SetBool ("Hit2" ,false);
		self.SetBool ("Hit" ,false);
		Add2 = 2;
		self.SetBool ("Fire" ,false);
		self.SetBool ("Fire2" ,false);
	}
	void Update () {
		// The Add == 2 test lets this run only once per hit, until Hiter resets Add.
		if (Hit ==true && Add == 2) {
			Add = 3;
			self.SetBool ("walk" ,false);
			StopCoroutine ("Raftar");
			StartCoroutine ("Hiter");
		}
		if (Gir == true && Add2 == 2) {
			Add2 = 3;
			self.SetBool ("walk" ,false);
			self.SetBool ("Gir" ,true);
			StopCoroutine ("Raftar");
			StartCoroutine ("Giring");
		}
		// Ro is rebuilt from the Animator every frame, so "walk" is the real source. A Ro value
		// written by a coroutine lasts only until the next Update.
		if (self.GetBool ("walk")) {
			Ro = true;
		}else {
			Ro = false;
		}
		// Because Ro now mirrors "walk", this clears Fire and Fire2 whenever walking is on, so
		// firing and walking are never both left on after an Update.
		if (Ro == false) {
			self.SetBool ("walk" ,false);
		}else {
			self.SetBool ("Fire" ,false);
			self.SetBool ("Fire2" ,false);
			self.SetBool ("walk" ,true);
		}
		// Only x is set. The Rigidbody keeps its own y velocity.
		if (Ro) {
			_Rigidbody2D.velocity = new Vector2(Speed_walk ,_Rigidbody2D.velocity.y);
		} else if (Ro == false) {
			_Rigidbody2D.velocity = new Vector2(0 ,_Rigidbody2D.velocity.y);
		}
		// Rast wants a negative scale.x and Chap a positive one. Speed_walk is negated along with
		// the scale so both keep the same sign. Example: Speed_walk 10, scale.x 1, Rast set gives
		// -10 and -1. On the next frame scale.x is below 0, so nothing flips again.
		if (Rast) {
			if (transform.localScale.x > 0) {
				Speed_walk = -Speed_walk;
				transform.localScale = new Vector3 (-transform.localScale.x ,transform.localScale.y ,transform.localScale.z); 
			}
		}
		if (Chap) {
			if (transform.localScale.x < 0) {
				Speed_walk = -Speed_walk;
				transform.localScale = new Vector3 (-transform.localScale.x ,transform.localScale.y ,transform.localScale.z); 

			}
		}
	}
}
