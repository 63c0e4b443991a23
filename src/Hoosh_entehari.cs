/*
 * Moves either down by transform or sideways by physics, and reverses at Wall triggers. It shows
 * one of two particle objects by direction, and on touching a Shild or the Player it spawns fire
 * effects and destroys itself.
 */
using UnityEngine;

public class Hoosh_entehari : MonoBehaviour
{
    public bool up;
    public float Speed;
    public Transform Loc;
    Rigidbody2D _Rigidbody;
    Life_Line _Life;
    public GameObject Atash;
    public GameObject explor;
    public GameObject partic1;
    public GameObject partic2;
    public GameObject fire_pac;
    // Use this for initialization
    void Start()
    {
        _Rigidbody = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (up)
        {
            // Subtracting moves the object down for positive Speed, scaled by frame time: Speed 2
            // gives 2 units per second, and a Wall hit reverses it to upward.
            transform.position -= Vector3.up * Speed * Time.deltaTime;
        }
        else
        {
            _Rigidbody.velocity = new Vector2(Speed, _Rigidbody.velocity.y);
        }
        if (Speed < 0)
        {
            partic1.SetActive(true);
            partic2.SetActive(false);
        }
        if (Speed > 0)
        {
            partic1.SetActive(false);
            partic2.SetActive(true);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Wall")
        {
            Speed = -Speed;
            // Scale x is mirrored in both modes, even when the reversal only changes vertical
            // travel.
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        }
        if (other.gameObject.tag == "Shild")
        {
            Instantiate(Atash, Loc.position, Quaternion.identity);
            Destroy(gameObject, 0.01f);
        }
        if (other.gameObject.tag == "Player")
        {
            Instantiate(Atash, Loc.position, Quaternion.identity);
            Instantiate(explor, Loc.position, Quaternion.identity);
            Instantiate(fire_pac, Loc.position, Quaternion.identity);
            Destroy(gameObject, 0.01f);
        }
    }
}
