/*
 * Flips the Rast flag of one object when a "Player" enters this trigger. Kodom picks the object
 * found in Start: 1 is the Hoosh1, 2 the Hoosh_masnolie2, 3 the Nano_hoosh and 4 the Monster_Cov.
 * Any other Kodom does nothing.
 */
using UnityEngine;

public class Jahat_yab : MonoBehaviour {

    Hoosh_masnolie2 _Hoosh_masnolie2;
    Hoosh1 _Hosh1;
    /// <summary>
    /// Only the object chosen by this value is used, so the other types need not be present in the
    /// scene.
    /// </summary>
    public int Kodom;
    Nano_hoosh _nano;
    Monster_Cov _Monster;
   
	void Start () {
        _Monster = FindObjectOfType<Monster_Cov>();
        _Hoosh_masnolie2 = FindObjectOfType<Hoosh_masnolie2>();
        _Hosh1 = FindObjectOfType<Hoosh1>();
        _nano = FindObjectOfType<Nano_hoosh>();
    }
	
	
	void Update () {

	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            if(Kodom == 4) {
                // The if/else acts as a toggle: true becomes false and false becomes true. Each
                // entry reverses the direction, so two entries restore it.
                if (_Monster.Rast)
                {
                    _Monster.Rast = false;
                }
                else
                {
                    if (!_Monster.Rast)
                    {
                        _Monster.Rast = true;
                    }
                }
            }
            if (Kodom == 2)
            {
                if (_Hoosh_masnolie2.Rast)
                {
                    _Hoosh_masnolie2.Rast = false;
                }
                else
                {
                    if (!_Hoosh_masnolie2.Rast)
                    {
                        _Hoosh_masnolie2.Rast = true;
                    }
                }
            }
            if (Kodom == 1)
            {
                if (_Hosh1.Rast)
                {
                    _Hosh1.Rast = false;
                }
                else
                {
                    if (!_Hosh1.Rast)
                    {
                        _Hosh1.Rast = true;
                    }
                }
            }
            if (Kodom == 3)
            {
                // For Nano_hoosh, the flipped Rast makes its Update negate jumpforce2 and mirror
                // the sprite on the next frame.
                if (_nano.Rast)
                {
                    _nano.Rast = false;
                }
                else
                {
                    if (!_nano.Rast)
                    {
                        _nano.Rast = true;
                    }
                }
            }
        }
    }
}
