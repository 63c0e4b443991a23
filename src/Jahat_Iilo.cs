/*
 * Sets the ILU_bos animator's "eye" flag while a "Player" is inside this trigger and clears it on
 * exit. The two checks are the same, so the flag changes when either up_rast or up_chap is set.
 * With both false nothing happens; with both true the same value is written twice.
 */
using UnityEngine;

public class Jahat_Iilo : MonoBehaviour {

    ILU_bos _ILU_bos;
    public bool up_rast;
    public bool up_chap;


    void Start ()
    {
        _ILU_bos = FindObjectOfType<ILU_bos>();
	}
	
	void OnTriggerEnter2D(Collider2D other)
    {
        if(up_rast)
        {
            if(other.gameObject.tag == "Player")
            {
                _ILU_bos.self.SetBool("eye", true);
            }
        }

        if (up_chap)
        {
            if (other.gameObject.tag == "Player")
            {
                _ILU_bos.self.SetBool("eye", true);
            }
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (up_rast)
        {
            if (other.gameObject.tag == "Player")
            {
                _ILU_bos.self.SetBool("eye", false);
            }
        }

        if (up_chap)
        {
            if (other.gameObject.tag == "Player")
            {
                _ILU_bos.self.SetBool("eye", false);
            }
        }
    }

    void Update ()
    {

    }
}
