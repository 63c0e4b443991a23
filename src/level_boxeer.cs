/*
 * When the player enters, clears the Point and No_Cut prefs, plays Loading on level_bar and
 * destroys this object, so it fires once.
 */
using UnityEngine;

public class level_boxeer : MonoBehaviour
{
    public Animator level_bar;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            PlayerPrefs.SetInt("Point", 0);
            PlayerPrefs.SetInt("No_Cut",0);
            level_bar.Play("Loading");
            Destroy(gameObject);
        }
    }
    void Start()
    {
    }

    void Update()
    {
    }
}
