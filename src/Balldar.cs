/*
 * Drives a hovering enemy that trails the player's location_enemy transform at an offset and
 * spawns effects, bombs and eggs at Loc. Raftar picks a random pattern and sets the hover offsets
 * Fasele1 and Fasele2 for it. It then spawns, waits and restarts itself. Update reads those
 * offsets every frame to place the object. Start must run before Update so that _Player is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Balldar : MonoBehaviour
{
    public int Random_Raftar;
    public float Speed;
    public float Fasele1;
    public float Fasele2;
    public Transform Loc;
    public GameObject Bomb;
    public GameObject egg;
    public GameObject effect;
    public GameObject nano;
    private Player _Player;
    public IEnumerator Raftar()
    {
        // Unity's integer Random.Range excludes the upper bound, so this yields 1 to 4 and the
        // default case never runs.
        Random_Raftar = Random.Range(1,5);
        switch (Random_Raftar)
        {
            case 1:
                Fasele1=1;
                Fasele2 = 0.15f;
                yield return new WaitForSeconds(1);
                Instantiate(effect, Loc.position, Quaternion.identity);
                yield return new WaitForSeconds(10);
                // Starting a fresh copy by name keeps the loop going, while this copy reaches
                // break and ends.
                StartCoroutine("Raftar");
                break;
            case 2:
                Fasele1 = 0.8f;
                Fasele2 = 0.05f;
                yield return new WaitForSeconds(0.5f);
                Instantiate(Bomb, Loc.position, Quaternion.identity);
                Instantiate(effect, Loc.position, Quaternion.identity);
                yield return new WaitForSeconds(15);
                StartCoroutine("Raftar");
                break;
            case 3:
                Fasele1 = 0.9f;
                Fasele2 = 0.15f;
                yield return new WaitForSeconds(0.5f);
                Instantiate(Bomb, Loc.position, Quaternion.identity);
                Instantiate(effect, Loc.position, Quaternion.identity);
                yield return new WaitForSeconds(1);
                Instantiate(Bomb, Loc.position, Quaternion.identity);
                Instantiate(effect, Loc.position, Quaternion.identity);
                yield return new WaitForSeconds(5);
                StartCoroutine("Raftar");
                break;
            case 4:
                Fasele1 = 1.1f;
                Fasele2 = 0.2f;
                yield return new WaitForSeconds(0.5f);
                Instantiate(egg, Loc.position, Quaternion.identity);
                Instantiate(effect, Loc.position, Quaternion.identity);
                yield return new WaitForSeconds(15);
                StartCoroutine("Raftar");
                break;
            default:
                break;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        _Player = FindObjectOfType<Player>();
        StartCoroutine("Raftar");

    }

    // Update is called once per frame
    void Update()
    {
        
        // Each frame the object moves a fraction Speed toward the target and then adds the offset.
        // So x settles where Speed*(target-x) equals -Fasele1, which is Fasele1/Speed to the right
        // of the target. With Speed 0.1 and Fasele1 1 that is 10 units.
        transform.position = new Vector3(Mathf.Lerp(transform.position.x, _Player.location_enemy.position.x, Speed)+Fasele1,
            Mathf.Lerp(transform.position.y, _Player.location_enemy.position.y, Speed)+Fasele2, transform.position.z);
    }
}
