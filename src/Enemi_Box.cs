/*
 * Activates three boxes on one of three random timelines, once per object, because the coroutine
 * is started from Start and never restarts itself. Hard_Box joins only when the Sakhti preference
 * reads 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enemi_Box : MonoBehaviour
{

    public GameObject Box1;
    public GameObject Box2;
    public GameObject Box3;
    public GameObject Hard_Box;
    public int Random_Raftar;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("Sakhti", 1);
        StartCoroutine("Boxing");
    }

    public IEnumerator Boxing()
    {


            // Integer Random.Range excludes its upper bound, so this gives 1, 2 or 3, one value
            // per case.
            Random_Raftar = Random.Range(1, 4);

            switch (Random_Raftar)
            {
                // Box1 at 0 s, Box2 at 2 s (with Hard_Box if enabled), Box3 at 4 s.
                case 1:

                    Box1.SetActive(true);
                    yield return new WaitForSeconds(2);
                    if (PlayerPrefs.GetInt("Sakhti") == 2)
                    {
                        Hard_Box.SetActive(true);
                    }
                    Box2.SetActive(true);
                    yield return new WaitForSeconds(2);
                    Box3.SetActive(true);

                    break;

                // Box1 at 0 s, Box2 at 3 s, Box3 at 6 s, with Hard_Box appearing alongside Box3.
                case 2:

                    Box1.SetActive(true);
                    yield return new WaitForSeconds(3);
                    Box2.SetActive(true);
                    yield return new WaitForSeconds(3);
                    if (PlayerPrefs.GetInt("Sakhti") == 2)
                    {
                        Hard_Box.SetActive(true);
                    }
                    Box3.SetActive(true);


                    break;

                // Hard_Box appears at once, then Box1 at 1 s, Box2 at 2 s and Box3 at 5 s.
                case 3:
                    if (PlayerPrefs.GetInt("Sakhti") == 2)
                    {
                        Hard_Box.SetActive(true);
                    }
                    yield return new WaitForSeconds(1);
                    Box1.SetActive(true);

                    yield return new WaitForSeconds(1);
                    Box2.SetActive(true);

                    yield return new WaitForSeconds(3);
                    Box3.SetActive(true);
                   

                    break;


            }


        }
      

    

    // Update is called once per frame
    void Update()
    {
        
    }
}
