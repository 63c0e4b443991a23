/*
 * Tracks the life of Ugly_boss through up to three phases. "Tir" takes 2 and "Enfejar_Power" takes
 * 20, and both flash Red1 and Red2. A "bomb" hit only sets Power_Player.Zart. At life 0 or below,
 * Update raises level_die, sets Ugly_boss.farar, refills life for the next phase, and finally
 * shows Done.
 */
using UnityEngine;

public class Ugly_boss_life : MonoBehaviour {
	/*	private script		*/
	private Power_Player _power;
	/*	public int			*/
	public int level_die;
	/*	public GameObject	*/
	public GameObject Done;
	public int life;
	public GameObject Red_blood;
	public GameObject blood1;
	public GameObject blood2;
	public GameObject blood3;
	public GameObject Red1;
	public GameObject Red2;
	public GameObject atash;
	/*	private script		*/
	private Ugly_boss _ugly_boss;
	/*	public transform	*/
	public Transform Makan;
	void Start () {
		level_die = 0;
		_ugly_boss = FindObjectOfType<Ugly_boss>();
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "Tir") {
			life -= 2;
			Destroy (other.gameObject);
			Red1.SetActive (false);
			Red1.SetActive (true);
			Red2.SetActive (false);
			Red2.SetActive (true);
			Instantiate (atash ,Makan.position ,Quaternion.identity);
		}
		if (other.gameObject.tag == "Enfejar_Power") {
			life -= 20;
			Destroy (other.gameObject);
			Red1.SetActive (false);
			Red1.SetActive (true);
			Red2.SetActive (false);
			Red2.SetActive (true);
			Instantiate (atash ,Makan.position ,Quaternion.identity);
		}
		// Here a bomb takes no life. It only sets Zart when Zart is false.
		if (other.gameObject.tag == "bomb" ) {
			_power = FindObjectOfType<Power_Player>();
			if (_power.Zart == false) {
			_power.Zart = true;
		}
		}
	}
	void Update () {
		// This runs on every frame while life is 0 or below. Phase 1 refills to 250. Phase 2
		// refills to 450 when "Hardnes" is 1, or 300 when it is 0. With any other value, life
		// stays at 0 or below and level_die reaches 3 on the next frame. After Done, level_die
		// keeps rising each frame because life is not refilled.
		if (life == 0|| life < 0) {
			level_die++;
			Red_blood.SetActive (false);
			Red_blood.SetActive (true);
			if (level_die == 1) {
				blood3.SetActive (false);
				_ugly_boss.farar = true;
				life = 250;
			}
			if (level_die == 2) {
				blood2.SetActive (false);
				_ugly_boss.farar = true;
				if (PlayerPrefs.GetInt ("Hardnes") ==1 ) {
					life = 450;
				} else if (PlayerPrefs.GetInt ("Hardnes") == 0) {
					life = 300;
				}
			}
			if (level_die == 3) {
				Done.SetActive (true);
			}
		}
	}
}
