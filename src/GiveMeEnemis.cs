/*
 * Trigger that, when the player enters it, spawns a pair of enemy boxes whose prefab depends on
 * Level, one at loc1 and one at loc2, and then destroys itself.
 */
using UnityEngine;

public class GiveMeEnemis : MonoBehaviour
{
    public int Level;
    public GameObject Box_Bache;
    public GameObject Box_Killer;
    public GameObject Box_Naghel;
    public GameObject Box_Jahanami;
    public Transform loc1;
    public Transform loc2;

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            if (Level == 1)
            {
                // Level 1 uses Box_Bache, 2 uses Box_Killer and 3 uses Box_Naghel; any other Level
                // spawns nothing.
                Instantiate(Box_Bache, loc1.position, Quaternion.identity);
                Instantiate(Box_Bache, loc2.position, Quaternion.identity);
            }
            // Levels 4 and 5 spawn nothing.
            if (Level == 2)
            {
                Instantiate(Box_Killer, loc1.position, Quaternion.identity);
                Instantiate(Box_Killer, loc2.position, Quaternion.identity);
            }
            if (Level == 3)
            {
                Instantiate(Box_Naghel, loc1.position, Quaternion.identity);
                Instantiate(Box_Naghel, loc2.position, Quaternion.identity);
            }
            if (Level == 4)
            {
            }
            if (Level == 5)
            {
                Destroy(gameObject);
            }





            // Destroying the trigger object here keeps a second entry from spawning another pair.
            Destroy(gameObject);
        }


    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
