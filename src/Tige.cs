/*
 * Counts "Tir" hits and destroys each projectile. On every third hit it plays "tig", but only if
 * bos_life.khab is true.
 */
using UnityEngine;

public class Tige : MonoBehaviour {
	/*	public Animator		*/
	public Animator self;
	/*	public GameObject	*/
	public GameObject atash;
	/*	public Transform	*/
	public Transform makan;
	public int tedad;
	private bos_life _boos;
	void Start () {
		
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "Tir") {
			tedad++;
			Instantiate (atash ,makan.position ,Quaternion.identity);
			Destroy (other.gameObject);
		}
	}
	void Update () {
		// The counter resets whatever khab is. Three hits while khab is false reset tedad to 0 and
		// play nothing.
		if (tedad == 3 || tedad > 3) {
			tedad = 0;
			_boos = FindObjectOfType<bos_life>();
			if (_boos.khab == true) {
				self.Play ("tig");
			}
		}
	}
}
