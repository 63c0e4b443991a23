/*
 * Follows the Player's location_enemy point with a sideways lead, Fasele, faces the side given by
 * Rast, and periodically plays a shot animation. Raftar chooses the animation and the size of
 * Fasele, then waits 10 to 40 seconds before choosing again. Each frame, Update sets the sign of
 * Fasele from Rast before using it.
 */
using UnityEngine;
using System.Collections;

public class Hoosh_masnolie2 : MonoBehaviour
{
    public int Random_Raftar;
    public float XPos;
    public float YPos;
    Player _Player;
    public float Speed;
    public float Fasele;
    public bool Rast;
    public Animator Viros;
    Rigidbody2D _Rigidbody2D;
    /// <summary>
    /// StartCoroutine runs the switch up to its first wait inside Start, so Fasele has a value
    /// before the first Update.
    /// </summary>
    public IEnumerator Raftar()
    {

        Random_Raftar = Random.Range(1, 5);
        switch (Random_Raftar)
        {
            case 1:
                Viros.Play("shot");
                Fasele = 0.15f;
                yield return new WaitForSeconds(20);
                StartCoroutine("Raftar");
                break;

            case 2:
                Viros.Play("shot");
                Fasele = 0.2f;

                yield return new WaitForSeconds(35);

                StartCoroutine("Raftar");
                break;
            case 3:
                Viros.Play("Shot2");
                Fasele = 0.18f;
                yield return new WaitForSeconds(10);

                StartCoroutine("Raftar");
                break;
            case 4:
                Viros.Play("Shot2");
                Fasele = 0.22f;

                yield return new WaitForSeconds(40);

                StartCoroutine("Raftar");
                break;
        }

    }
    void Start()
    {
        _Rigidbody2D = GetComponent<Rigidbody2D>();
        _Player = FindObjectOfType<Player>();
        _Player.Asib = true;
        StartCoroutine("Raftar");
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Shild")
        {
            if (Rast)
            {
                _Rigidbody2D.velocity = new Vector2(15, _Rigidbody2D.velocity.y);
            }

            else if (Rast == false)
            {
                _Rigidbody2D.velocity = new Vector2(-15, _Rigidbody2D.velocity.y);
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Raftar always stores a positive Fasele; these checks make it negative when Rast is false
        // and positive when Rast is true.
        if (Rast == false && Fasele > 0)
        {
            Fasele = -Fasele;
        }
        if (Rast && Fasele < 0)
        {
            Fasele = -Fasele;
        }
        // Fasele is added after the Lerp, so x rests at the target plus Fasele divided by Speed.
        // Speed 0.5 and Fasele 0.2 keep it 0.4 toward positive x, or 0.4 toward negative x when
        // Rast is false.
        transform.position = new Vector3(Mathf.Lerp(transform.position.x, _Player.location_enemy.position.x, Speed) + Fasele, Mathf.Lerp(transform.position.y, _Player.location_enemy.position.y, Speed), transform.position.z);
        if (Rast)
        {
            if (transform.localScale.x < 0)
            {
                transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
            }
        }
        if (Rast == false)
        {
            if (transform.localScale.x > 0)
            {
                transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
            }
        }
    }
}
