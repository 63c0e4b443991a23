/*
 * Represents a fuse piece that powers a machine when a collider named "Darb" enters its trigger.
 * level decides the target found in Start: the Door1 at level 1, the Karkhane at levels 2 and 3.
 * Levels 1 and 3 turn the target's Bargh on when the collider enters and off when it leaves. Level
 * 2 flips Karkhane.Tedad between 1 and 2 on each entry. Every level swaps the red light for the
 * green one while the collider is inside.
 */
using UnityEngine;

public class Fiyoz_Feshari : MonoBehaviour
{
    /// <summary>
    /// For a level other than 1, 2 or 3, no target is found and the trigger branches do nothing.
    /// </summary>
    public int level;
    Door1 _Door;
    Karkhane _karkhane;
    public GameObject sabz, red;
    void Start()
    {
        if (level == 1)
        {
            _Door = FindObjectOfType<Door1>();
        }
        if (level == 2)
        {
            _karkhane = FindObjectOfType<Karkhane>();
        }
        if (level == 3)
        {
            _karkhane = FindObjectOfType<Karkhane>();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // The match is on the object's name, not its tag.
        if (other.gameObject.name == "Darb")
        {
            if (level == 1)
            {
                _Door.Bargh = true;
                red.SetActive(false);
                sabz.SetActive(true);
            }
            else if (level == 2)
            {
                red.SetActive(false);
                sabz.SetActive(true);
                // Example: Tedad 1 becomes 2 and the next entry sets it back to 1. Any other value
                // is left as is.
                if (_karkhane.Tedad == 1)
                {
                    _karkhane.Tedad = 2;
                }
               else if (_karkhane.Tedad == 2)
                {
                    _karkhane.Tedad = 1;
                }
            }
            else if(level == 3)
            {
                _karkhane.Bargh = true;
                    red.SetActive(false);
                sabz.SetActive(true);
            }
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "Darb")
        {
            if (level == 1)
            {
                _Door.Bargh = false;
                red.SetActive(true);
                sabz.SetActive(false);
            }
            if (level == 3)
            {
                _karkhane.Bargh = false;
                red.SetActive(true);
                sabz.SetActive(false);
            }
            // At level 2, leaving only resets the lights. Tedad keeps the value the last entry
            // set.
            if(level == 2)
            {
                red.SetActive(true);
                sabz.SetActive(false);
            }
        }
    }
}
