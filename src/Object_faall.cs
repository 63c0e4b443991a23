/*
 * Switches the target Hadaf on or off, either at Start when Majazi is set or when the player
 * enters this trigger; when Destroid is set, entry destroys Hadaf instead.
 */
using UnityEngine;

public class Object_faall : MonoBehaviour
{
    public GameObject Hadaf;
    public bool Majazi;
    public bool False;
    public bool Destroid;
    // Start is called before the first frame update
    void Start()
    {
        if (Majazi)
        {
            if (False)
            {
                Hadaf.SetActive(false);
            }

            else
            {
                Hadaf.SetActive(true);
            }
        }
        
    }


    private void OnTriggerEnter2D(Collider2D other)
    {

        if(other.tag == "Player")
        {


            // Destroid wins over the other flags. With Majazi set and Destroid clear, entry does
            // nothing, because Start already applied the state.
            if (Destroid)
            {
                Destroy(Hadaf);
            }



            else if (!Majazi)
            {
                

                // False hides Hadaf, otherwise it is shown; the trigger then removes itself.
                if (False)
                {
                    Hadaf.SetActive(false);
                    Destroy(gameObject);
                }

                else
                {
                    Hadaf.SetActive(true);
                    Destroy(gameObject);
                }
            }
           
        }

        
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
