/*
 * Moves a player projectile sideways at a fixed speed and removes it when it touches tagged
 * objects. Update sets the x velocity each frame and keeps the physics y velocity. The trigger and
 * collision handlers decide whether it vanishes at once or first spawns the Atash prefab at Makan.
 */
using UnityEngine;

public class Bullet_player : MonoBehaviour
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
        // Only x is overwritten each frame, so a negative Speed sends it left while gravity or
        // other forces still act on y.
        MyRigidbody2D.velocity = new Vector2(Speed,MyRigidbody2D.velocity.y);
        
    }
	private void OnTriggerEnter2D(Collider2D other)
	{
        if(other.tag == "Distroyer" )
		{
      
			Destroy(gameObject);
        }
		if(other.tag == "Enfejar" )
		{
			Destroy(gameObject);
		}
		if(other.tag == "Enfejar_mini" )
		{
			Destroy(gameObject);
		}
		if(other.tag == "Enfejar_P" )
		{
			Destroy(gameObject);
		}
		if(other.tag == "Enfejar_H" )
		{
			Destroy(gameObject);
		}
		if(other.gameObject.tag == "Wall")
        {
            // Wall and Felezi hits spawn Atash at Makan and then destroy the bullet after a short
            // delay: 0.01 s here, 0.02 s for Felezi.
            Instantiate(Atash,Makan.position, Quaternion.identity);
            Destroy(gameObject,0.01f);        
		}
		if(other.gameObject.tag == "Felezi")
        {
            Instantiate(Atash,Makan.position, Quaternion.identity);
            Destroy(gameObject,0.02f);   
		}

	}
	/// <summary>
	/// Solid collisions use the tag "Wall", as the trigger handler above does.
	/// </summary>
	private void OnCollisionEnter2D(Collision2D other)
	{
		if(other.gameObject.tag == "Wall")
        {
            Instantiate(Atash,Makan.position, Quaternion.identity);
            Destroy(gameObject,0.01f);        
		}
		if(other.gameObject.tag == "NPC")
		{
			Destroy(gameObject);
		}
		if(other.gameObject.tag == "Felezi")
        {
            Instantiate(Atash,Makan.position, Quaternion.identity);
            Destroy(gameObject,0.02f);   
		}
	}
}
