/*
 * Drops mines or eggs at loc on a random endless schedule and shows zereh only when Jahesh is set.
 * Raftar picks one of four cases, spawns, waits 2 to 10 seconds and restarts itself.
 */
using UnityEngine;
using System.Collections;

public class Marcoo : MonoBehaviour
{
    public bool Jahesh;
    public GameObject zereh;
    public int tedaad;
    public int Random_Raftar;
    public Transform loc;
    public GameObject Egg;
    public GameObject Miin;
    public Animator Self;
    public IEnumerator Raftar()
    {

        Random_Raftar = UnityEngine.Random.Range(1, 5);
        switch (Random_Raftar)
        {
            case 1:
                Instantiate(Miin, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(10);
                StartCoroutine("Raftar");
                break;

            case 2:
                Instantiate(Miin, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(2);
                StartCoroutine("Raftar");
                break;
            case 3:
                // tedaad is counted before the check and never reset, so starting from 0, only the
                // first three picks of this case spawn an Egg; later picks just wait 3 seconds.
                tedaad++;
                if (tedaad < 4)
                {
                    Instantiate(Egg, loc.position, Quaternion.identity);
                }
                yield return new WaitForSeconds(3);

                StartCoroutine("Raftar");
                break;
            case 4:
                Instantiate(Miin, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(8);

                StartCoroutine("Raftar");
                break;
        }

    }
    void Start()
    {
        // zereh is set both ways, so its state at start follows Jahesh whatever it was in the
        // scene.
        if (Jahesh)
        {
            zereh.SetActive(true);
        }
        else
        {
            zereh.SetActive(false);
        }
        StartCoroutine("Raftar");
    }

    void Update()
    {
    }
    void OnTriggerEnter2D(Collider2D other)
    {
    }
}
