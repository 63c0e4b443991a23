/*
 * Drives enemy spawning at loc. Raftar fires a random volley of projectiles and then restarts
 * itself after a pause. Update watches the distance km shared with Mashin_killer and starts two
 * more repeating spawners, cars from 300 and magas from 900.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mashin_enemy : MonoBehaviour
{
    public int Random_Raftar;
    public Transform loc;
    private Mashin_killer _mashin_killer;
    public GameObject top_up;
    public GameObject top_ro;
    public GameObject top_down;
    public GameObject car;
    public GameObject magas;
    // Start is called before the first frame update
    void Start()
    {
        _mashin_killer = FindObjectOfType<Mashin_killer>();
        StartCoroutine("Raftar");
    }

    public IEnumerator Raftar()
    {
        // One full cycle is this 2 s wait plus the chosen case's waits; for example, case 1 takes
        // 2 + 1 + 5 = 8 s.
        yield return new WaitForSeconds(2);

        // Picks 1 to 5. Cases 3 and 4 fire the same two top_ro shots, so that pattern comes up two
        // times in five.
        Random_Raftar = Random.Range(1, 6);

        switch (Random_Raftar)
        {
            case 1:
                Instantiate(top_ro, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(1);
                Instantiate(top_up, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(5);
                // The new run starts before this one reaches break and ends, so a single Raftar
                // loop keeps running; StopCoroutine("Raftar") on this object would stop it.
                StartCoroutine("Raftar");
                break;
            case 2:
                Instantiate(top_down, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(1.5f);
                Instantiate(top_ro, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(7);
                StartCoroutine("Raftar");
                break;


            case 3:
                Instantiate(top_ro, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(1);
                Instantiate(top_ro, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(7);
                StartCoroutine("Raftar");
                break;

            case 4:
                Instantiate(top_ro, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(1);
                Instantiate(top_ro, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(7);
                StartCoroutine("Raftar");
                break;

            case 5:
                Instantiate(top_down, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(1);
                Instantiate(top_down, loc.position, Quaternion.identity);
                Instantiate(top_ro, loc.position, Quaternion.identity);
                yield return new WaitForSeconds(7);
                StartCoroutine("Raftar");
                break;

        }
    }
        public IEnumerator car_bia()
        {

           Instantiate(car, loc.position, Quaternion.identity);


        yield return new WaitForSeconds(10);
        // Spawns one car every 10 s for as long as the object lives.
        StartCoroutine("car_bia");

    

        }


    public IEnumerator magasi()
    {

        Instantiate(magas, loc.position, Quaternion.identity);


        yield return new WaitForSeconds(15);
        // Same loop as car_bia, spawning one magas every 15 s.
        StartCoroutine("magasi");



    }

    // Update is called once per frame
    void Update()
    {
        // km climbs one step at a time, so it rests on 300 for a frame. Bumping it to 301 makes
        // this match once and start only one car_bia loop; the 900 check works the same way.
        if (_mashin_killer.km == 300)
        {
            _mashin_killer.km++; 
            StartCoroutine("car_bia");
        }

        if (_mashin_killer.km == 900)
        {
            _mashin_killer.km++;
            StartCoroutine("magasi");
        }
    }
}
