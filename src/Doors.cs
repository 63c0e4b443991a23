/*
 * Plays the "open" animation when the player enters the trigger and "close" when the player
 * leaves.
 */
using UnityEngine;

public class Doors : MonoBehaviour
{
    public Animator self;
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            self.Play("open");
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            self.Play("close");
        }
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
