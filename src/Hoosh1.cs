/*
 * Follows the Player's location_enemy point every frame with a vertical offset, faces the side
 * chosen by Rast and, when Gold is set, drops eggs or egg bombs on a random timer. Start caches
 * the Rigidbody2D and the Player, and Update needs the Player; Raftar is started only for Gold.
 * The Hit animator state plays while the Player touches the trigger and Ist plays when it leaves,
 * and a Shild hit sets a sideways speed of 15.
 */
using UnityEngine;
using System.Collections;

public class Hoosh1 : MonoBehaviour
{
    public float Extra;
    public int Random_Raftar;
    public bool Gold;
    public float XPos;
    public float YPos;
    Player _Player;
    public float Speed;
    public Transform log;
    public GameObject Egg;
    public GameObject Egg_bomb;
    public GameObject Effect;
    public bool Rast;
    public Animator Viros;

    Rigidbody2D _Rigidbody2D;
    /// <summary>
    /// Each pass waits 5 seconds first, so the full cycles for cases 1 to 4 last 25, 40, 15 and 45
    /// seconds; case 3 spawns nothing.
    /// </summary>
    public IEnumerator Raftar()
    {
        yield return new WaitForSeconds(5);
        Random_Raftar = Random.Range(1, 5);
        switch (Random_Raftar)
        {
            case 1:
                Instantiate(Egg, log.position, Quaternion.identity);
                Instantiate(Effect, log.position, Quaternion.identity);
                yield return new WaitForSeconds(10);
                yield return new WaitForSeconds(10);
                StartCoroutine("Raftar");
                break;

            case 2:
                Instantiate(Effect, log.position, Quaternion.identity);
                Instantiate(Egg_bomb, log.position, Quaternion.identity);
                yield return new WaitForSeconds(15);
                yield return new WaitForSeconds(20);
                StartCoroutine("Raftar");
                break;
            case 3:
                yield return new WaitForSeconds(10);

                StartCoroutine("Raftar");
                break;
            case 4:
                Instantiate(Egg, log.position, Quaternion.identity);
                Instantiate(Effect, log.position, Quaternion.identity);
                yield return new WaitForSeconds(10);
                yield return new WaitForSeconds(30);
                StartCoroutine("Raftar");
                break;


        }


    }
    // Use this for initialization
    void Start()
    {
        _Rigidbody2D = GetComponent<Rigidbody2D>();
        _Player = FindObjectOfType<Player>();
        if (Gold)
        {
            StartCoroutine("Raftar");
        }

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
        if (other.gameObject.tag == "Player")
        {
            Viros.Play("Hit");
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Viros.Play("Ist");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Lerp by Speed closes a fraction of the gap per frame, and Extra is added after it, so y
        // settles above the target by Extra divided by Speed. With Speed 0.1 and Extra 0.05, it
        // rests 0.5 higher.
        transform.position = new Vector3(Mathf.Lerp(transform.position.x, _Player.location_enemy.position.x, Speed), Mathf.Lerp(transform.position.y, _Player.location_enemy.position.y, Speed) + Extra, transform.position.z);
        // Only a mismatched sign is flipped, so scale x stays positive for Rast and negative
        // otherwise.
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
