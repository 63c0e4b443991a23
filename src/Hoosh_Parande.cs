/*
 * Moves sideways at a fixed speed, turns at Distroyer triggers, and runs an endless chain of
 * random attack patterns. Raftar waits half a second and starts one of R1 to R4, and each pattern
 * ends by starting Raftar again, so one pattern runs at a time. Gold raises the speed and changes
 * which prefabs the patterns spawn.
 */
using UnityEngine;
using System.Collections;

public class Hoosh_Parande : MonoBehaviour
{
    public int Random_Raftar;
    public int Random_Sped;
    public GameObject Effect;
    public GameObject Egg;
    public GameObject Egg2;
    public GameObject lizer;
    public GameObject bomb;
    public GameObject nano;
    public Transform Loc;
    Rigidbody2D _Rigidbody;
    public float Speed;
    public bool Gold;
    // Use this for initialization
    void Start()
    {
        _Rigidbody = GetComponent<Rigidbody2D>();
        // The Speed set below replaces any inspector value: -20 for Gold and -15 otherwise, so the
        // object starts moving toward negative x.
        StartCoroutine("Raftar");
        if (Gold)
        {
            Speed = -20;
        }
        if (!Gold)
        {
            Speed = -15;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Only horizontal velocity is driven; vertical velocity is kept from physics.
        _Rigidbody.velocity = new Vector2(Speed, _Rigidbody.velocity.y);
    }
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Distroyer")
        {
            Speed = -Speed;
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        }
    }
    /// <summary>
    /// The laser is on for 3 seconds, then there is a 2 second pause, so with Raftar's half second
    /// a cycle lasts 5.5 seconds.
    /// </summary>
    public IEnumerator R1()
    {

        lizer.SetActive(true);

        yield return new WaitForSeconds(3);
        lizer.SetActive(false);

        yield return new WaitForSeconds(2);

        StartCoroutine("Raftar");
    }

    /// <summary>
    /// Makes two drops 6 seconds apart after a 2.5 second delay. Non-Gold drops both nano and Egg
    /// first and then only Egg, while Gold drops one nano each time.
    /// </summary>
    public IEnumerator R2()
    {

        yield return new WaitForSeconds(2.5f);
        Instantiate(Effect, Loc.position, Quaternion.identity);

        if (Gold)
        {
            Instantiate(nano, Loc.position, Quaternion.identity);
        }
        else
        {
            Instantiate(nano, Loc.position, Quaternion.identity);
            Instantiate(Egg, Loc.position, Quaternion.identity);
        }

        yield return new WaitForSeconds(6);
        Instantiate(Effect, Loc.position, Quaternion.identity);

        if (Gold)
        {
            Instantiate(nano, Loc.position, Quaternion.identity);
        }
        else
        {
            Instantiate(Egg, Loc.position, Quaternion.identity);
            
        }

        StartCoroutine("Raftar");
    }

    /// <summary>
    /// Makes a drop, waits 3 seconds, runs the laser for 4 seconds, makes a second drop, then
    /// pauses 4 seconds before the next pick.
    /// </summary>
    public IEnumerator R3()
    {

        Instantiate(Effect, Loc.position, Quaternion.identity);

        if (Gold)
        {
            Instantiate(nano, Loc.position, Quaternion.identity);
        }
        else
        {
            Instantiate(Egg, Loc.position, Quaternion.identity);
        }
        yield return new WaitForSeconds(3);
        lizer.SetActive(true);

        yield return new WaitForSeconds(4);
        lizer.SetActive(false);
        Instantiate(Effect, Loc.position, Quaternion.identity);
        if (Gold)
        {
            Instantiate(nano, Loc.position, Quaternion.identity);
        }
        else
        {
            Instantiate(Egg, Loc.position, Quaternion.identity);
        }
        yield return new WaitForSeconds(2);


        yield return new WaitForSeconds(2);

        StartCoroutine("Raftar");
    }

    /// <summary>
    /// The laser runs for 3 seconds, and the second drop comes 6 seconds after it stops; Gold
    /// spawns Egg2 and bomb together instead of Egg.
    /// </summary>
    public IEnumerator R4()
    {
        lizer.SetActive(true);
        yield return new WaitForSeconds(3);
        Instantiate(Effect, Loc.position, Quaternion.identity);
        

        lizer.SetActive(false);
        yield return new WaitForSeconds(6);


        Instantiate(Effect, Loc.position, Quaternion.identity);
        if (Gold)
        {
            Instantiate(Egg2, Loc.position, Quaternion.identity);
            Instantiate(bomb, Loc.position, Quaternion.identity);
        }
        else
        {
            Instantiate(Egg, Loc.position, Quaternion.identity);
        }


        yield return new WaitForSeconds(2);

        StartCoroutine("Raftar");

    }

    public IEnumerator Raftar()
    {
        // The number is drawn before the wait, so Random_Raftar already holds the coming pattern,
        // 1 to 4, during that half second.
        Random_Raftar = Random.Range(1, 5);
        yield return new WaitForSeconds(0.5f);
        switch (Random_Raftar)
        {
            case 1:
                StartCoroutine("R1");
                break;
            case 2:
                StartCoroutine("R2");
                break;
            case 3:
                StartCoroutine("R3");
                break;
            case 4:
                StartCoroutine("R4");
                break;
        }

    }
}
