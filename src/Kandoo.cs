/*
 * Spawns enemies in a loop. Each cycle waits 5 seconds, picks one of four patterns at random,
 * instantiates creatures and effects at Loc, waits again and restarts itself. Gold switches each
 * pattern to a different mix that uses bache2, nano or Balldar spawns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Kandoo : MonoBehaviour
{
    public int Random_Raftar;
    public bool Gold;
    public GameObject Bache;
    public GameObject Killer;
    public GameObject Balldar;
    public GameObject bache2;
    public GameObject effect;
    public GameObject nano;
    public Transform Loc;
    // Start is called before the first frame update
    void Start()
    {
        // Only Start launches the loop. After that, each creat run starts the next one before it
        // ends.
        StartCoroutine("creat");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public IEnumerator creat()
    {
        yield return new WaitForSeconds(5);
        // Integer Random.Range excludes 5, so patterns 1 to 4 come up with equal odds and default
        // never runs.
        Random_Raftar = Random.Range(1, 5);
        switch (Random_Raftar)
        {
            case 1:
                if (Gold)
                {
                    Instantiate(nano, Loc.position, Quaternion.identity);
                    Instantiate(bache2, Loc.position, Quaternion.identity);
                    Instantiate(effect, Loc.position, Quaternion.identity);
                }
                else
                {
                    Instantiate(Bache, Loc.position, Quaternion.identity);
                    Instantiate(effect, Loc.position, Quaternion.identity);
                }
                // Counting the opening 5-second wait, pattern 1 takes 10 seconds, patterns 2 and 4
                // take 15, and pattern 3 takes 21 (5 + 1 + 15).
                yield return new WaitForSeconds(5);
                StartCoroutine("creat");
                break;
            case 2:
                if (Gold)
                {
                    Instantiate(Bache, Loc.position, Quaternion.identity);
                    Instantiate(Killer, Loc.position, Quaternion.identity);
                    Instantiate(effect, Loc.position, Quaternion.identity);
                }
                else
                {
                    Instantiate(Killer, Loc.position, Quaternion.identity);
                    Instantiate(effect, Loc.position, Quaternion.identity);
                }
                yield return new WaitForSeconds(10);
                StartCoroutine("creat");
                break;
            case 3:
                // Pattern 3 spawns in two waves one second apart. In the non-Gold branch the first
                // wave is only nano and an effect, and Bache arrives in the second.
                if (Gold)
                {
                    Instantiate(nano, Loc.position, Quaternion.identity);
                    Instantiate(effect, Loc.position, Quaternion.identity);
                    Instantiate(bache2, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(1);
                    Instantiate(bache2, Loc.position, Quaternion.identity);
                    Instantiate(effect, Loc.position, Quaternion.identity);
                }
                else
                {
                    Instantiate(nano, Loc.position, Quaternion.identity);
                    Instantiate(effect, Loc.position, Quaternion.identity);
                    yield return new WaitForSeconds(1);
                    Instantiate(Bache, Loc.position, Quaternion.identity);
                    Instantiate(effect, Loc.position, Quaternion.identity);
                }
                yield return new WaitForSeconds(15);
                StartCoroutine("creat");
                break;
            case 4:
                if (Gold)
                {
                    // The Gold variant of pattern 4 spawns no effect, unlike every other branch.
                    Instantiate(Balldar, Loc.position, Quaternion.identity);
                    Instantiate(bache2, Loc.position, Quaternion.identity);
                    Instantiate(nano, Loc.position, Quaternion.identity);
                }
                else
                {
                    Instantiate(Killer, Loc.position, Quaternion.identity);
                    Instantiate(effect, Loc.position, Quaternion.identity);
                }
                yield return new WaitForSeconds(10);
                StartCoroutine("creat");
                break;
            default:
                break;
        }
    }
}
