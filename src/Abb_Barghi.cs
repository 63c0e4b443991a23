/*
 * Bargh works as an on/off switch that Update copies each frame onto Particel, Light and the
 * Animator bool "1". While Bargh is true, a "Player" entering the trigger sets Life_Line's Life to
 * 0. Ab_Bbargh sets it back to false.
 */
using UnityEngine;

public class Abb_Barghi : MonoBehaviour
{
    public bool Bargh;
    public GameObject Light;
    public GameObject Particel;
    private Life_Line _Life;
    public Animator Self;
    
    void Start ()
    {
        _Life = FindObjectOfType<Life_Line>();
    }


    void Update ()
    {
        if (Bargh == true)
        {
            Particel.SetActive(true);
            Light.SetActive(true);
            Self.SetBool("1", true);
        }
        else
        {
            Particel.SetActive(false);
            Light.SetActive(false);
            Self.SetBool("1", false);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            if (Bargh == true)
            {
                // Zeroing Life makes Life_Line's Update switch GameManager to GameOver on its next
                // in-game frame.
                _Life.Life = 0;
            }
        }
    }
}
