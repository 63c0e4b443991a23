/*
 * Handles hits on a second trigger of the first boss. A "boshke" object that arrives while
 * Monster_bos.zereh is false completes the armour animations, refills Monster_life.life to 200,
 * raises level_die, sets zereh and hides one health marker. Any other "boshke" hit only spawns an
 * effect. Once blod1 is hidden, Update shows done.
 */
using UnityEngine;

public class Monster_ded : MonoBehaviour {
	/*	public GameObject		*/
	public Animator zereh_body;
	public Animator zereh_sar;
	/// <summary>
	/// Both references are found once in Start with FindObjectOfType.
	/// </summary>
	private Monster_bos _Monster_Bos;
	public GameObject Atash;
	public GameObject red_blod;
	public GameObject blod1;
	public GameObject blod2;
	public GameObject blod3;
	public GameObject blod4;
	public GameObject Effect_big;
	public GameObject done;
	/*	public transform 	*/
	public Transform loc;
	/*	public int		*/
	public int add_blod;
	private Monster_life _Monster_life;
	void Start () {
		add_blod = 3;
		_Monster_Bos = FindObjectOfType<Monster_bos>();
		_Monster_life = FindObjectOfType<Monster_life>();
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "boshke" ) {
			if (_Monster_Bos.zereh == false) {
				Destroy (other.gameObject, 0.1f);
				zereh_body.SetBool ("zereh_com" ,true);
				zereh_body.SetBool ("zereh" ,false);
				zereh_sar.SetBool ("zereh_com" ,true);
				zereh_sar.SetBool ("zereh" ,false);
				_Monster_life.life = 200;
				_Monster_life.level_die++;
				_Monster_Bos.zereh = true;
				_Monster_Bos.self.Play ("dard");
				// Turning it off and on again restarts the red_blod object each time.
				red_blod.SetActive (false);
				red_blod.SetActive (true); 
					if (add_blod == 3) {
						blod3.SetActive (false);
						add_blod--;
					}else if (add_blod == 2) {
						blod2.SetActive (false);
						add_blod--;
					}else if (add_blod == 1) {
						blod1.SetActive (false);
						add_blod--;
					}
				Instantiate (Atash ,loc.position, Quaternion.identity);
				Instantiate (Effect_big ,loc.position, Quaternion.identity);
			}else {
				// While zereh is already true, the object is removed after 0.2 s and only the
				// Atash effect plays.
				Destroy (other.gameObject, 0.2f);
				Instantiate (Atash ,loc.position, Quaternion.identity);
			}
		}
	}
	void Update () {
		if (blod1.activeSelf == false) {
			done.SetActive (true);
		}
	}
}
