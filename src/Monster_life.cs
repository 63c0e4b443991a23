/*
 * Keeps the armour health of Monster_bos. A "Tir" hit takes 5 and destroys the projectile. A
 * "bomb" hit takes 35, but only while Power_Player.Zart is false. Update clamps life at 0. At 0 it
 * clears Monster_bos.zereh, which lets Monster_ded take the next "boshke" hit.
 */
using UnityEngine;

public class Monster_life : MonoBehaviour {
	/*	private			*/
	private Power_Player _power;
	/*	public int		*/
	public int level_die;
	public int life;
	/*	public Animator	*/
	public Animator zereh_face;
	public Animator zereh_body;
	/*	privatescript	*/
	private Monster_bos _monster_bos;
	/*	public GameObject	*/
	public GameObject atash;
	public GameObject blod1;
	public GameObject blod2;
	public GameObject blod3;
	public GameObject blod4;
	public GameObject red_blod;
	public Transform Makan;
	void Start () {
		_monster_bos = FindObjectOfType<Monster_bos>();
		_power = FindObjectOfType<Power_Player>();
		level_die = 1;
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "Tir") {
			life -= 5;
			Instantiate (atash ,Makan.position ,Quaternion.identity);
			Destroy (other.gameObject);
		}
		if (other.gameObject.tag == "bomb" ) {
			_power = FindObjectOfType<Power_Player>();
			// Zart works as a one-shot gate: the first bomb contact while it is false does damage
			// and sets it. Later contacts do nothing until Zart is false again.
			if (_power.Zart == false) {
			_power.Zart = true;
			life -= 35;	
			}
		}
	}
	void Update () {
		// The clamp lets the check for 0 below still fire after an overshoot. Example: 20 - 35 =
		// -15, which becomes 0.
		if (life < 0) {
			life = 0;
		}
		// This is an exact match. Starting from 200, twenty "Tir" hits of 5 land on 100. A 35 hit
		// from 105 goes to 70 and skips it.
		if (life == 100) {
			zereh_body.SetBool ("zereh" ,true);
			zereh_body.SetBool ("zereh_com" ,false);
		}
		if (life == 0) {
			zereh_face.SetBool ("zereh" ,true);
			zereh_face.SetBool ("zereh_com" ,false);
			_monster_bos.zereh = false;
		}
	}
}
