/*
 * Runs a touch point that shows the touch button while the player is inside. leheshon_kon starts
 * leh, which puts the game in InAnim, plays the player's touch animation, closes this object after
 * half a second and sets InGame. Unlike the boxes, it does not check the current state first, so a
 * press from any state ends by setting InGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Leh_Kon : MonoBehaviour
{
    public GameObject Toch_btn, Shot_btn;
    public Animator self, Player;
    GameManager _GameManager;
    void Start()
    {
        _GameManager = FindObjectOfType<GameManager>();
    }
    public void leheshon_kon()
    {
        StartCoroutine("leh");
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Shot_btn.SetActive(false);
            Toch_btn.SetActive(true);
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Shot_btn.SetActive(true);
            Toch_btn.SetActive(false);
        }
    }
    public IEnumerator leh()
    {
        _GameManager.SetState(GameState.InAnim);
        Player.Play("Toch");
        yield return new WaitForSeconds(0.5f);
        // The half-second wait lets the player animation start before this object's close
        // animation.
        self.Play("Lehkon_close");
        _GameManager.SetState(GameState.InGame);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
