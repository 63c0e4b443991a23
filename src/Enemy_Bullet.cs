/*
 * Moves an enemy bullet at a fixed horizontal speed and destroys it with an Atash effect at Makan
 * when it enters a trigger tagged Distroyer, Shild, Felezi, Wall or Tir.
 */
using UnityEngine;

public class Enemy_Bullet : MonoBehaviour
{
    private Rigidbody2D MyRigidbody2D;
    public int Speed;
    public Transform Makan;
    public GameObject Atash;
    // Start is called before the first frame update
    void Start()
    {
        MyRigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity x is overwritten every frame so the bullet never slows, while y is kept so
        // vertical forces still act.
        MyRigidbody2D.velocity = new Vector2(Speed,MyRigidbody2D.velocity.y);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Distroyer")
        {
            Instantiate(Atash, Makan.position, Quaternion.identity);
            Destroy(this.gameObject);
        }
        if (other.tag == "Shild")
        {
            Instantiate(Atash, Makan.position, Quaternion.identity);
            // Shild, Felezi and Wall hits destroy after 0.01 seconds, while Distroyer and Tir
            // destroy at the end of this frame.
            Destroy(this.gameObject, 0.01f);
        }
        if (other.tag == "Felezi")
        {
            Instantiate(Atash, Makan.position, Quaternion.identity);
            Destroy(this.gameObject, 0.01f);
        }
        if (other.gameObject.tag == "Wall")
        {
            Instantiate(Atash, Makan.position, Quaternion.identity);
            Destroy(this.gameObject, 0.01f);
        }
        if (other.gameObject.tag == "Tir")
        {
            Instantiate(Atash, Makan.position, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
