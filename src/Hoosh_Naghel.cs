/*
 * Moves sideways at Speed and turns around on Distroyer triggers. It is destroyed on contact with
 * a Shild or the Player; touching the Player also takes 20 from the Life_Line found in Start and
 * spawns gas and fire effects.
 */
using UnityEngine;

public class Hoosh_Naghel : MonoBehaviour
{
    public Animator Viros;
    public float Speed;
    public GameObject Gaz;
    Rigidbody2D _rigidbody2D;
    public GameObject Atash;
    public GameObject partic1;
    public GameObject partic2;
    public Transform Loc;

    Life_Line _Life;

    // Use this for initialization
    void Start()
    {
        _rigidbody2D = GetComponent<Rigidbody2D>();
        _Life = FindObjectOfType<Life_Line>();
    }

    // Update is called once per frame
    void Update()
    {
        // partic1 shows while Speed is negative and partic2 while it is positive; at zero Speed,
        // neither changes.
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

        // Velocity is rewritten every frame, so a Speed change from a trigger takes effect on the
        // next Update.
        _rigidbody2D.velocity = new Vector2(Speed, _rigidbody2D.velocity.y);
    }
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Distroyer")
        {
            Speed = -Speed;
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        }
        if (other.gameObject.tag == "Shild")
        {
            Instantiate(Atash, Loc.position, Quaternion.identity);
            Destroy(gameObject, 0.01f);
        }
        if (other.gameObject.tag == "Player")
        {
            _Life.Life -= 20;
            Instantiate(Gaz, Loc.position, Quaternion.identity);
            Instantiate(Atash, Loc.position, Quaternion.identity);
            Destroy(gameObject, 0.01f);
        }
    }
}
