/*
 * Points the bos_life object toward the player's side. A "Player" entering this trigger sets chap;
 * leaving sets rast. Each event clears the opposite flag and writes the same values to the Self
 * animator as well as to the fields.
 */
using UnityEngine;

public class Jahat_Bos : MonoBehaviour {

    bos_life _bos_life;
	void Start ()
    {
        _bos_life = FindObjectOfType<bos_life>();
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            _bos_life.chap = true;
            _bos_life.rast = false;
            _bos_life.Self.SetBool("chap", true);
            _bos_life.Self.SetBool("rast", false);
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            _bos_life.rast = true;
            _bos_life.chap = false;
            _bos_life.Self.SetBool("rast", true);
            _bos_life.Self.SetBool("chap", false);
        }
    }

    void Update ()
    {

    }
}
