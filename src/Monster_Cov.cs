/*
 * Drives a walking enemy that fires projectiles and lays eggs on a random schedule and breaks off
 * for a hit reaction. Raftar plays one attack pattern and restarts itself; while Hit is true it
 * hands over to Hiter, which holds the Hit animator flag for 3 seconds and then restarts Raftar.
 * Add marks the state: 2 while patterns run and 3 while a hit reaction is active. Update moves the
 * body only while the animator's walk flag is on and ties the sign of Speed to the facing side.
 */
using UnityEngine;
using System.Collections;

public class Monster_Cov : MonoBehaviour
{
    public int Add;
    public int Random_Raftar;
    Rigidbody2D _Rigidbody2D;
    public Animator Viros;
    public Animator Dahan;
    public bool Rast;
    public bool Ro;
    public float Speed;
    public GameObject Tir;
    public GameObject Tir2;
    public GameObject Egg;
    public Transform Loc;
    public bool Hit;
    // Use this for initialization
    void Start()
    {
        // Add must be 2 before the first Update, or the hit check there would never start a
        // reaction.
        Add = 2;
        StartCoroutine("Raftar");
        _Rigidbody2D = GetComponent<Rigidbody2D>();

    }
    public IEnumerator Raftar()
    {
        if (Hit == false)
        {
            // Range excludes the maximum, so the value is 1 to 5, one per case.
            Random_Raftar = UnityEngine.Random.Range(1, 6);
            switch (Random_Raftar)
            {
                case 1:
                    // Cases 1 to 4 stop walking while attacking and turn it back on afterward;
                    // case 5 leaves walk as it was.
                    Viros.SetBool("walk", false);
                    Dahan.Play("Dahan_shot");
                    yield return new WaitForSeconds(0.2f);
                    // Tir is used when Rast is true and Tir2 otherwise; Rast is read at each shot,
                    // so changing it mid-pattern affects later shots.
                    if (Rast)
                    {
                        Instantiate(Tir, Loc.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(Tir2, Loc.position, Quaternion.identity);
                    }
                    yield return new WaitForSeconds(3);
                    Dahan.Play("Dahan_shot");
                    yield return new WaitForSeconds(0.2f);
                    if (Rast)
                    {
                        Instantiate(Tir, Loc.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(Tir2, Loc.position, Quaternion.identity);
                    }
                    Viros.SetBool("walk", true);
                    yield return new WaitForSeconds(10);

                    // Case 1 lasts 13.4 seconds: two 0.2 second delays, 3 seconds between shots
                    // and 10 seconds of walking before the Egg.
                    Instantiate(Egg, Loc.position, Quaternion.identity);


                    StartCoroutine("Raftar");
                    break;

                case 2:
                    Viros.SetBool("walk", false);

                    yield return new WaitForSeconds(3);

                    Instantiate(Egg, Loc.position, Quaternion.identity);
                    Viros.SetBool("walk", true);
                    yield return new WaitForSeconds(10);

                    Instantiate(Egg, Loc.position, Quaternion.identity);

                    StartCoroutine("Raftar");
                    break;
                case 3:
                    Viros.SetBool("walk", false);

                    yield return new WaitForSeconds(3);
                    Dahan.Play("Dahan_shot");
                    yield return new WaitForSeconds(0.2f);
                    if (Rast)
                    {
                        Instantiate(Tir, Loc.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(Tir2, Loc.position, Quaternion.identity);
                    }
                    yield return new WaitForSeconds(2);
                    Dahan.Play("Dahan_shot");
                    yield return new WaitForSeconds(0.2f);
                    // The second mouth animation here lays an Egg instead of firing.
                    Instantiate(Egg, Loc.position, Quaternion.identity);
                    Viros.SetBool("walk", true);

                    yield return new WaitForSeconds(10);

                    StartCoroutine("Raftar");
                    break;
                case 4:
                    Viros.SetBool("walk", false);

                    yield return new WaitForSeconds(2);

                    Instantiate(Egg, Loc.position, Quaternion.identity);
                    Viros.SetBool("walk", true);
                    yield return new WaitForSeconds(20);

                    StartCoroutine("Raftar");
                    break;
                // Fires five shots 1 second apart while the current walk state continues, then
                // waits 10 seconds before the next pick, 14 seconds in all.
                case 5:
                    Dahan.Play("Dahan_shot2");
                    if (Rast)
                    {
                        Instantiate(Tir, Loc.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(Tir2, Loc.position, Quaternion.identity);
                    }
                    yield return new WaitForSeconds(1);
                    if (Rast)
                    {
                        Instantiate(Tir, Loc.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(Tir2, Loc.position, Quaternion.identity);
                    }
                    yield return new WaitForSeconds(1);
                    if (Rast)
                    {
                        Instantiate(Tir, Loc.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(Tir2, Loc.position, Quaternion.identity);
                    }
                    yield return new WaitForSeconds(1);
                    if (Rast)
                    {
                        Instantiate(Tir, Loc.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(Tir2, Loc.position, Quaternion.identity);
                    }
                    yield return new WaitForSeconds(1);
                    if (Rast)
                    {
                        Instantiate(Tir, Loc.position, Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(Tir2, Loc.position, Quaternion.identity);
                    }
                    yield return new WaitForSeconds(10);

                    StartCoroutine("Raftar");



                    break;
            }
        }
        else
        {
            // Setting Add to 3 keeps Update's check from starting a second Hiter for the same hit.
            Add = 3;
            StartCoroutine("Hiter");
        }
    }
    /// <summary>
    /// Hit reaction lasting 3 seconds. Add is reset to 2 before Raftar restarts, and Raftar sets it
    /// to 3 again when Hit is still true and it starts the next Hiter, so one reaction runs.
    /// </summary>
    public IEnumerator Hiter()
    {
        Dahan.Play("Dahan_shot");
        Viros.SetBool("Hit", true);
        yield return new WaitForSeconds(3);
        Viros.SetBool("Hit", false);
        Add = 2;
        StartCoroutine("Raftar");
    }
    // Update is called once per frame
    void Update()
    {
        // Ro copies the animator's walk flag, so the movement below follows what the patterns set.
        if (Viros.GetBool("walk"))
        {
            Ro = true;
        }
        else
        {
            Ro = false;
        }
        if (Hit)
        {
            // Add 2 means no reaction is running, so this starts one Hiter per hit. StopCoroutine
            // with the name ends the string-started Raftar mid-pattern, and walk is cleared
            // because that pattern may have left it on.
            if (Add == 2)
            {
                Viros.SetBool("walk", false);
                Add = 3;
                StopCoroutine("Raftar");
                StartCoroutine("Hiter");
            }
        }
        if (Ro)
        {
            // Only horizontal velocity is set; it is zeroed while not walking, so the body stands
            // still during attacks.
            _Rigidbody2D.velocity = new Vector2(Speed, _Rigidbody2D.velocity.y);
        }
        else
        {
            _Rigidbody2D.velocity = new Vector2(0, _Rigidbody2D.velocity.y);
        }
        if (Rast)
        {
            // Speed is negated together with scale x, so their signs keep the relation set in the
            // scene. With Speed 3 and scale x 1, setting Rast false gives scale x -1 and Speed -3.
            if (transform.localScale.x < 0)
            {
                Speed = -Speed;
                transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
            }
        }
        if (Rast == false)
        {
            if (transform.localScale.x > 0)
            {
                Speed = -Speed;
                transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
            }
        }
    }
}
