/*
 * Sets the Monster_bos Hit flag when a "Player" collider enters this trigger. If Hit turns false
 * while the player is still inside, it is set again on the next stay callback.
 */
using UnityEngine;

public class Hiter_Monster : MonoBehaviour {

    Monster_bos _Monster_bos;

	void Start ()
    {
        _Monster_bos = FindObjectOfType<Monster_bos>();
	}
	
	
	void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            _Monster_bos.Hit = true;
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player" && !_Monster_bos.Hit)
        {
            _Monster_bos.Hit = true;
        }
    }

    void Update ()
    {

    }
}
