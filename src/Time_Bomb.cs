/*
 * Spawns fire_pac and Explor at Loc and destroys itself, either 8 seconds after Start or on
 * colliding with a "Player"-tagged object, whichever comes first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Time_Bomb : MonoBehaviour {

    public GameObject Explor;
    public GameObject fire_pac;
    public Transform Loc;
    public int shot_forcex;
    public int shot_forcey;

  

    void Start ()
    {
        StartCoroutine("zart");
    }

    public IEnumerator zart()
    {
        yield return new WaitForSeconds(8);
        Instantiate(fire_pac, Loc.position, Quaternion.identity);
        Instantiate(Explor, Loc.position, Quaternion.identity);
        // Destroying the object also stops its coroutines, so after a player collision the timed
        // explosion does not run as well.
        Destroy(gameObject);

    }
	void Update ()
    {
		
	}

   void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Player")
        {
            Instantiate(fire_pac,Loc.position,Quaternion.identity);
            Instantiate(Explor, Loc.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
