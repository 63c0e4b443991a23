/*
 * Runs an outfit station. When the player enters, Change stops movement, plays the animation and
 * after 2.2 seconds saves Chand as the current "Lebas". It also raises "Lebas_Dar" to Chand unless
 * the saved value is already higher, then shows the outfit and restores movement. Update copies
 * both saved values into the public fields every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lebas_Dar : MonoBehaviour
{
    public GameObject lebas;
    public Player _Player;
    public int Lebas_Dar_, Lebas_, Chand;
    public Animator self;
    void Start()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine("Change");

        }
    }
    public IEnumerator Change()
    {
        _Player.Move = false;
                self.Play("Lebas_bde");
                yield return new WaitForSeconds(2.2f);
                PlayerPrefs.SetInt("Lebas",Chand);
                // "Lebas_Dar" keeps the highest Chand seen. Example: with 3 saved and Chand 2,
                // "Lebas" becomes 2 but "Lebas_Dar" stays 3.
                if(PlayerPrefs.GetInt("Lebas_Dar") <= Chand)
                {
                PlayerPrefs.SetInt("Lebas_Dar",Chand);
                }
                lebas.SetActive(true);
                _Player.Move = true;
    }
    // Update is called once per frame
    void Update()
    {
        Lebas_ = PlayerPrefs.GetInt("Lebas");
        Lebas_Dar_ = PlayerPrefs.GetInt("Lebas_Dar");
    }
}
