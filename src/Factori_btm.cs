/*
 * Runs a factory button with a 45-second cooldown. While Amper is set and the player is inside the
 * trigger, the touch button replaces the shot button. tochFactori runs toch, which does nothing
 * unless Amper is set. It starts the cooldown, sets Creat on the Karkhane found in Start so its
 * Update produces an item, and holds InAnim for 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Factori_btm : MonoBehaviour
{
    GameManager _GameManager;
    Karkhane _karkhane;
    /// <summary>
    /// This is the ready flag. It also gates the button swap, so during the cooldown entering the
    /// trigger leaves the shot button showing.
    /// </summary>
    public bool Amper;
    public GameObject Toch_btn, Shot_btn;
    public Animator player, Ampring;
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            if (Amper)
            {
                Toch_btn.SetActive(false);
                Shot_btn.SetActive(true);
            }
        }

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            if (Amper)
            {
                Toch_btn.SetActive(true);
                Shot_btn.SetActive(false);
            }
        }
    }
    void Start()
    {
        _GameManager = FindObjectOfType<GameManager>();
        _karkhane = FindObjectOfType<Karkhane>();
    }
    public void tochFactori()
    {
        StartCoroutine("toch");
    }
    public IEnumerator Amper_Time()
    {
        Amper = false;
        yield return new WaitForSeconds(45);
        Amper = true;
    }
    public IEnumerator toch()
    {
        if (Amper == true)
        {
            Toch_btn.SetActive(false);
            Shot_btn.SetActive(true);
            Ampring.Play("Amper");
            // Amper_Time clears Amper before its first yield, so presses during the 45 seconds
            // fail the check above.
            StartCoroutine("Amper_Time");
            // Karkhane clears this flag and starts its spawn coroutine on its next Update.
            _karkhane.Creat = true;
            _GameManager.SetState(GameState.InAnim);
            player.Play("Btum_toch");
            yield return new WaitForSeconds(1.5f);
            _GameManager.SetState(GameState.InGame);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
