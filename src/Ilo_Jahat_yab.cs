/*
 * Turns the ILU_bos toward a side. When a "Player" enters this trigger, chap is set and rast
 * cleared; when it leaves, rast is set and chap cleared. Both events clear "fire" on iloo, and the
 * boss's Update copies the flags to its animator.
 */
using UnityEngine;

public class Ilo_Jahat_yab : MonoBehaviour {

    ILU_bos _ilo;
    public Animator iloo;
	
	void Start ()
    {
        _ilo = FindObjectOfType<ILU_bos>();
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            _ilo.chap = true;
            _ilo.rast = false;
            iloo.SetBool("fire", false);
           
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            _ilo.chap = false;
            _ilo.rast = true;
            iloo.SetBool("fire", false);

        }
    }

    void Update ()
    {

    }
}
