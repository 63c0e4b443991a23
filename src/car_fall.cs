/*
 * Counts Tir projectiles that enter the trigger. Each one spawns atash at loc and is destroyed,
 * and the fourth plays mashin_boom and spawns atash2. An Enfejar_Power trigger jumps straight to
 * that same outcome.
 */
using UnityEngine;

public class car_fall : MonoBehaviour
{
    public int tedad;
    public Animator self;
    public Transform loc;
    public GameObject atash;
    public GameObject atash2;
    void Start()
    {
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Tir")
        {
            tedad++;
            Instantiate(atash, loc.position, Quaternion.identity);
            Destroy(other.gameObject);
            // Equality is exact, so a fifth hit raises tedad to 5 and does not replay the
            // explosion.
            if(tedad == 4)
            {
                self.Play("mashin_boom");
                Instantiate(atash2, loc.position, Quaternion.identity);
            }
        }
        if (other.tag == "Enfejar_Power")
        {
                tedad = 4;
            if (tedad == 4)
            {
                self.Play("mashin_boom");
                Instantiate(atash2, loc.position, Quaternion.identity);
            }
        }
    }
    void Update()
    {
    }
}
