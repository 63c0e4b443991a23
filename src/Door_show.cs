/*
 * When the player enters this trigger, it sets the player's Asib flag, plays "Ooh" and sets the
 * assigned Rigidbody2D's horizontal velocity in a direction chosen from _Hoosh.Rast.
 */
using UnityEngine;

public class Door_show : MonoBehaviour
{
    private Player _Player;
    public Animator _Animator;
    public Rigidbody2D _Rigidbody2D;
    public int taneForce;
    public Hoosh_masnolie2 _Hoosh;
    // Start is called before the first frame update
    void Start()
    {
        _Player = FindObjectOfType<Player>();
    }

    // Update is called once per frame
    void Update()
    {
        // Rast true gives -16 and false gives +16. The trigger replaces only the horizontal
        // velocity and keeps the vertical one.
        if (_Hoosh.Rast)
        {
            taneForce = -16;
        }
        if (!_Hoosh.Rast)
        {
            taneForce = 16;
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            _Player.Asib = true;
            _Animator.Play("Ooh");
            _Rigidbody2D.velocity = new Vector2(taneForce, _Rigidbody2D.velocity.y);
        }
    }
}
