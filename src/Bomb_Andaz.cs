/*
 * Spawns Bomb prefabs at Loc on a random repeating schedule. Start launches Raftar, which picks
 * one of four patterns, starts one or two Bombi runs and then restarts itself, so the loop keeps
 * going while the object is active. Each Bombi run re-enables part1 and part2 and drops one Bomb
 * two seconds later, and runs can overlap.
 */
using UnityEngine;
using System.Collections;

public class Bomb_Andaz : MonoBehaviour
{
    public int Random_Raftar;
    public Transform Loc;
    public GameObject Bomb;
    public GameObject part2;
    public GameObject part1;
    // Use this for initialization
    void Start()
    {

        StartCoroutine("Raftar");

    }
    /// <summary>
    /// Turning both parts off and back on in the same frame makes them receive OnDisable and
    /// OnEnable again, even if they were already active.
    /// </summary>
    public IEnumerator Bombi()
    {
        part1.SetActive(false);
        part2.SetActive(false);

        part1.SetActive(true);
        part2.SetActive(true);
        yield return new WaitForSeconds(2);
        Instantiate(Bomb, Loc.position, Quaternion.identity);
    }
    public IEnumerator Raftar()
    {
        Random_Raftar = Random.Range(1, 5);
        switch (Random_Raftar)
        {
            case 1:
                StartCoroutine("Bombi");
                yield return new WaitForSeconds(5);

                StartCoroutine("Raftar");
                break;

            case 2:
                StartCoroutine("Bombi");
                yield return new WaitForSeconds(6);
                StartCoroutine("Bombi");

                yield return new WaitForSeconds(3);

                StartCoroutine("Raftar");
                break;
            case 3:
                StartCoroutine("Bombi");
                yield return new WaitForSeconds(1);

                StartCoroutine("Raftar");
                break;
            case 4:
                StartCoroutine("Bombi");
                yield return new WaitForSeconds(4);
                StartCoroutine("Bombi");

                yield return new WaitForSeconds(2);

                StartCoroutine("Raftar");
                break;
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
