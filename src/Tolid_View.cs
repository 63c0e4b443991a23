/*
 * Spawns a random view prefab at loc1 every seven seconds from start. When mashin is set and the
 * Mashin_killer's km reaches 500, it also begins spawning tale_up every fifteen seconds and shows
 * btn_change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tolid_View : MonoBehaviour
{
    public int Random_Raftar;
    Mashin_killer _mashin_killer;
    public GameObject View_mamol;
    public GameObject View_Tonel;
    public GameObject View_Dare;
    public GameObject tale_up;
    public GameObject btn_change;
    public Transform loc1;
    public bool mashin;
    void Start()
    {
        StartCoroutine("Raftar");
        _mashin_killer = FindObjectOfType<Mashin_killer>();
    }
    public IEnumerator Raftar()
    {
        // The int overload excludes the upper bound, so the result is 1, 2 or 3, one for each
        // case.
        Random_Raftar = Random.Range(1, 4);
        switch (Random_Raftar)
        {
            case 1:
                Instantiate(View_mamol, loc1.position, Quaternion.identity);
                yield return new WaitForSeconds(7);
                // Each pass starts a fresh coroutine before ending, so spawning repeats for as
                // long as this object runs.
                StartCoroutine("Raftar");
                break;
            case 2:
                Instantiate(View_Dare, loc1.position, Quaternion.identity);
                yield return new WaitForSeconds(7);
                StartCoroutine("Raftar");
                break;
            case 3:
                Instantiate(View_Tonel, loc1.position, Quaternion.identity);
                yield return new WaitForSeconds(7);
                StartCoroutine("Raftar");
                break;
        }
    }
    public IEnumerator tale()
    {
        Instantiate(tale_up, loc1.position, Quaternion.identity);
        yield return new WaitForSeconds(15);
        StartCoroutine("tale");
    }
    void Update()
    {
        if(mashin && _mashin_killer.km == 500)
        {
            // Raising km to 501 stops this branch from matching on later frames, so tale and the
            // button are started once.
            _mashin_killer.km++;
           StartCoroutine("tale");
           btn_change.SetActive(true);
        }
    }
}
