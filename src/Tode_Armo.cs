/*
 * Breakable crate. Each Tir hit spawns effect, removes the projectile and counts in add. Update
 * acts at the fourth hit: it shows ghate when tike is set and, when ok is set, spawns fire and a
 * random drop before destroying the crate.
 */
using UnityEngine;

public class Tode_Armo : MonoBehaviour
{
    public bool ok;
    public bool tike; 
    public GameObject Atash;
    public GameObject effect;
    public GameObject Daroo;
    public GameObject Bomb;
    public GameObject separ;
    public GameObject ghate;
    public Transform loc;
    public int Random_Raftar;
    public int add;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if(other.tag == "Tir")
        {
            add++;
            Instantiate(effect, loc.position, Quaternion.identity);
            Destroy(other.gameObject);
        }
    }

        



    // Update is called once per frame
    void Update()
    {
        // With ok clear nothing destroys the crate, so this block repeats each frame until a fifth
        // hit moves add past 4.
        if (add == 4)
        {
            if (tike)
            {
                ghate.SetActive(true);
            }


            if (ok)
            {
                Instantiate(Atash, loc.position, Quaternion.identity);
                // Gives 1 or 2. Counting the Atash spawned above, case 1 leaves two Atash, a Bomb
                // and a separ, and case 2 leaves two Atash and a Daroo.
                Random_Raftar = Random.Range(1, 3);
                switch (Random_Raftar)
                {
                    case 1:
                        Instantiate(Atash, loc.position, Quaternion.identity);
                        Instantiate(Bomb, loc.position, Quaternion.identity);
                        Instantiate(separ, loc.position, Quaternion.identity);

                        break;
                    case 2:
                        Instantiate(Atash, loc.position, Quaternion.identity);
                        Instantiate(Daroo, loc.position, Quaternion.identity);
                        break;

                }
                Destroy(gameObject);
            }
        }
    }
}
