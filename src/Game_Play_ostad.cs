/*
 * Plays one of three random animator states shortly after spawn, sets the found Player's Asib
 * flag, and keeps the sprite facing the side chosen by Rast. A Shild trigger sets the horizontal
 * speed to 15 in the direction given by Rast and keeps the vertical speed.
 */
using UnityEngine;
using System.Collections;

public class Game_Play_ostad : MonoBehaviour
{
    public int Random_Raftar;
    Player _Player;
    public float Speed;
    public bool Rast;
    public Animator Viros;
    Rigidbody2D _Rigidbody2D;
    public IEnumerator Raftar()
    {

        yield return new WaitForSeconds(0.1f);
        // The maximum is excluded, so the value is 1 to 3, one per state; Raftar runs once and
        // does not restart.
        Random_Raftar = UnityEngine.Random.Range(1, 4);
        switch (Random_Raftar)
        {
            case 1:
                Viros.Play("1");
                break;
            case 2:
                Viros.Play("2");
                break;
            case 3:
                Viros.Play("3");
                break;

        }

    }

    void Start()
    {
        StartCoroutine("Raftar");
        _Rigidbody2D = GetComponent<Rigidbody2D>();
        _Player = FindObjectOfType<Player>();
        _Player.Asib = true;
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

        // Scale x is negated only when its sign disagrees with Rast, so it ends positive for Rast
        // and negative otherwise, and later frames leave it alone.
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
