/*
 * Counts hits in adding: each "Tir" object adds 1 and each "Enfejar_Power" object adds 10. Every
 * hit also flashes red, spawns Atash at Makan and destroys the projectile. Update watches the
 * count. Once it passes 60, Update resets it, takes 100 from the ILU_bos found in Start, sets
 * "fire" on ilo and plays one of two states on self, chosen by golab.
 */
using UnityEngine;

public class Abelisc : MonoBehaviour {

    Power_Player _power;
    public bool golab;
    public GameObject Atash;
    public GameObject red;
    public Transform Makan;
    public Animator self;
    public Animator ilo;
    ILU_bos _ilu_bos;
    /// <summary>
    /// The threshold is strictly greater than 60, so 61 points are needed, e.g. six power hits (60)
    /// plus one shot.
    /// </summary>
    public int adding;

    void Start ()
    {
        _ilu_bos = FindObjectOfType<ILU_bos>();
	}
	
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Tir")
        {
            // Turning red off and on again re-enables it even when it is already active, so it
            // shows again on every hit.
            red.SetActive(false);
            red.SetActive(true);
            adding++;
            Instantiate(Atash,Makan.position,Quaternion.identity);
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Enfejar_Power")
        {
            red.SetActive(false);
            red.SetActive(true);
            adding += 10;
            Instantiate(Atash, Makan.position, Quaternion.identity);
            Destroy(other.gameObject);
        }
    }
	
	void Update ()
    {
        if(adding>60)
        {
            adding = 0;
            _ilu_bos.Bos_life -= 100;
            ilo.SetBool("fire",true);
            if(!golab)
            {
                self.Play("abelisc");
            }
            else
            {
                self.Play("1");
            }
        }
	}
}
