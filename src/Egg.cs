/*
 * Runs an egg whose level, 1 to 3, picks its starting Life and a spawn coroutine. Each cycle may
 * spawn nano, waits 9 seconds, spawns a creature with ef_creat, waits again and restarts itself.
 * Normal counts cycles across restarts and ends the loop once it reaches 5. Bullet, laser and
 * explosion tags lower Life in the trigger and collision handlers. Update destroys the egg with
 * Atash_big once Life is zero or below.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Egg : MonoBehaviour
{
    public int Level_egg;
    public int Randomi;
    public GameObject Bache_cov;
    public GameObject Killer_cov;
    public GameObject Parande_cov;
    public GameObject Atash;
    public GameObject Atash_big;
    public GameObject red;
    public GameObject ef_creat;
    public GameObject nano;
    public Transform Loc;
    public float Life;
    public int Normal;
    // Start is called before the first frame update
    void Start()
    {
        // Any other Level_egg value keeps the inspector Life and starts no spawning.
        if (Level_egg == 1)
        {
            Life = 40;
            StartCoroutine("egg1");
        }

        if (Level_egg == 2)
        {
            Life = 50;
            StartCoroutine("egg2");
        }

        if (Level_egg == 3)
        {
            Life = 60;
            StartCoroutine("egg3");
        }
    }
    /// <summary>
    /// Random.Range(1, 4) yields 1 to 3, so default never runs. Cases 2 and 3 spawn the same
    /// Killer_cov and differ only in the 25 versus 30 second pause.
    /// </summary>
    public IEnumerator egg3()
    {
        Randomi = Random.Range(1, 4);
        switch (Randomi)
        {
            case 1:
                // Normal rises before the check. Starting from 0, cycles run at Normal 1 to 4, and
                // the fifth call spawns nothing and does not restart.
                Normal += 1;
                if (Normal < 5)
                {
                    Instantiate(nano, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(9);
                    Instantiate(ef_creat, Loc.position, Quaternion.identity);
                    Instantiate(Parande_cov, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(40);
                    StartCoroutine("egg3");
                }
                break;
            case 2:
                Normal += 1;
                if (Normal < 5)
                {
                    Instantiate(nano, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(9);
                    Instantiate(ef_creat, Loc.position, Quaternion.identity);
                    Instantiate(Killer_cov, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(25);
                    StartCoroutine("egg3");
                }
                break;
            case 3:
                Normal += 1;
                if (Normal < 5)
                {
                    Instantiate(nano, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(9);
                    Instantiate(ef_creat, Loc.position, Quaternion.identity);
                    Instantiate(Killer_cov, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(30);
                    StartCoroutine("egg3");
                    break;
                }
                break;
            default:
                break;
        }
    }
    public IEnumerator egg2()
    {
        // Yields 1 or 2. Case 2 skips the nano spawn that case 1 makes.
        Randomi = Random.Range(1, 3);
        switch (Randomi)
        {
            case 1:
                Normal += 1;
                if (Normal < 5)
                {
                    Instantiate(nano, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(9);
                    Instantiate(ef_creat, Loc.position, Quaternion.identity);
                    Instantiate(Bache_cov, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(30);
                    StartCoroutine("egg2");
                    break;
                }
                break;
            case 2:
                Normal += 1;
                if (Normal < 5)
                {
                    yield return new WaitForSeconds(9);
                    Instantiate(ef_creat, Loc.position, Quaternion.identity);
                    Instantiate(Killer_cov, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(30);
                    StartCoroutine("egg2");
                    break;
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Level 1 has one fixed pattern: a Bache_cov with its effect every 29 seconds (9 + 20), at
    /// most four times if Normal starts at 0.
    /// </summary>
    public IEnumerator egg1()
    {
        Normal += 1;
        if (Normal < 5)
        {
            yield return new WaitForSeconds(9);
            Instantiate(ef_creat, Loc.position, Quaternion.identity);
            Instantiate(Bache_cov, Loc.position, Quaternion.identity);
            yield return new WaitForSeconds(20);
            StartCoroutine("egg1");
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Together the two checks end the egg at any Life of zero or below. For example, a level 1
        // egg starts at 40, so four Tir hits of 10 reach exactly 0, while one Enfejar of 50
        // reaches -10.
        if (Life == 0)
        {
            Destroy(this.gameObject, 0.01f);
            Instantiate(Atash_big, Loc.position, Quaternion.identity);
        }
        if (Life < 0)
        {
            Destroy(this.gameObject, 0.01f);
            Instantiate(Atash_big, Loc.position, Quaternion.identity);
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Enfejar and Enfejar_mini lower Life here as triggers and also in the collision handler,
        // which destroys the explosion object as well.
        if (other.gameObject.tag == "Enfejar")
        {
            Life -= 50;
        }
        if (other.gameObject.tag == "Enfejar_mini")
        {
            Life -= 30;
        }
    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Tir")
        {
            Life -= 10;
            // Toggling red off and back on re-enables it, so it reactivates on every hit even if
            // it is already active.
            red.SetActive(false);
            red.SetActive(true);
            Destroy(other.gameObject);
            Instantiate(Atash, Loc.position, Quaternion.identity);
        }
        if (other.gameObject.tag == "Tir_Lizer")
        {
            Life -= 50;
            Destroy(other.gameObject);
            Instantiate(Atash, Loc.position, Quaternion.identity);
        }
        if (other.gameObject.tag == "Enfejar")
        {
            Life -= 50;
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Enfejar_mini")
        {
            Life -= 30;
            Destroy(other.gameObject);
        }

    }
}
