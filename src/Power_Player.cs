/*
 * Drives a thrown power projectile: Start launches it and starts a fuse, and after 3 s, or 8 s
 * when Hard_Time is set, it spawns Atash, Enfj and Jash at Makan and destroys itself. Touching an
 * "Enfejar", "Enfejar_P", "Enfejar_H" or "nano" trigger, or colliding with a "Tir" body, sets Zart
 * so Update does the same burst at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Power_Player : MonoBehaviour
{
    private Rigidbody2D _Rigidbody;
    public Transform Makan;
    public GameObject Atash;
    public GameObject Enfj;
    public GameObject Jash;
    public int shot_forcex, shot_forcey;
    public bool Hard_Time;


    public bool Zart;
    // Use this for initialization
    void Start()
    {
        _Rigidbody = GetComponent<Rigidbody2D>();
        // The launch velocity takes its x from shot_forcey and its y from shot_forcex.
        _Rigidbody.velocity = new Vector2(shot_forcey, shot_forcex);
        StartCoroutine("enfejar");
    }
    /// <summary>
    /// The fuse runs as a coroutine on this object, so if Update destroys it first the pending
    /// burst never happens.
    /// </summary>
    public IEnumerator enfejar()
    {
        if (!Hard_Time)
        {
            yield return new WaitForSeconds(3f);
            Instantiate(Atash, Makan.position, Quaternion.identity);
            Instantiate(Enfj, Makan.position, Quaternion.identity);
            Instantiate(Jash, Makan.position, Quaternion.identity);
            Destroy(gameObject);
        }
        else
        {
            yield return new WaitForSeconds(8f);
            Instantiate(Atash, Makan.position, Quaternion.identity);
            Instantiate(Enfj, Makan.position, Quaternion.identity);
            Instantiate(Jash, Makan.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Triggers only set Zart; the burst happens here in the same frame, and clearing it first
        // keeps it to one burst.
        if (Zart)
        {
            Zart = false;
            Instantiate(Atash, Makan.position, Quaternion.identity);
            Instantiate(Enfj, Makan.position, Quaternion.identity);
            Instantiate(Jash, Makan.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Enfejar")
        {
            Zart = true;
        }
        if (other.tag == "Enfejar_P")
        {
            Zart = true;
        }
        if (other.tag == "Enfejar_H")
        {
            Zart = true;
        }
        if (other.tag == "nano")
        {
            Zart = true;
        }

    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Tir")
        {

            Zart = true;
        }
       
    }
}
