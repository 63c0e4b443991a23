/*
 * Tracks the hits a wall has taken in tedad. A "Tir" collision below max counts one, plays
 * "cowall_ooh", spawns Atash and destroys the shot. "Tir_Lizer", "Enfejar" and "Enfejar_mini" hits
 * set tedad straight to max. Update plays "cowall_on" every frame while tedad equals max.
 */
using UnityEngine;

public class cowall : MonoBehaviour {

    public Animator Wall;
    public float tedad;
    public float max;
    public GameObject Atash;
    public Transform Makan;



    void Start ()
    {
        tedad = 0;

    }
	
    
    void OnCollisionEnter2D(Collision2D other)
    {
        // Once tedad reaches max, "Tir" objects are neither counted nor destroyed here. Shots step
        // by one from 0, so max needs to be a whole number for them to reach it: with max 2.5,
        // tedad goes to 3 and never equals max.
        if(other.gameObject.tag == "Tir" && tedad<max)
        {
            Wall.Play("cowall_ooh");
            Destroy(other.gameObject);
            Instantiate(Atash,Makan.position,Quaternion.identity);
            tedad++;
        }
        if (other.gameObject.tag == "Tir_Lizer" )
        {
            Destroy(other.gameObject);
            tedad = max;
        }

        if(other.gameObject.tag == "Enfejar" )
        {
            tedad = max;
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Enfejar_mini")
        {
            tedad = max;
            Destroy(other.gameObject);
        }

    }

    void Update ()
    {
		if(tedad == max)
        {
            Wall.Play("cowall_on");
        }

	}
}
