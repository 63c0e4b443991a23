/*
 * Runs a door whose handle only works when Bargh is set, which Fiyoz_Feshari does at level 1.
 * Touching with power goes from InGame to InCutsean. Doorit hides the player behind Fake_Player,
 * plays the handle, opens the door after 3 seconds, restores the player and returns to InGame.
 * Without power the handle plays a no-power animation instead. After opening, a close timer runs
 * for Hard_Time or Easy_time depending on Hard_time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Door1 : MonoBehaviour
{
    public Animator Self, Door;
    public float Hard_Time, Easy_time;
    public GameObject Btn_toch, Btn_shot, Player, Fake_Player;
    GameManager _GameManager;
    /// <summary>
    /// Bargh gates both the touch path and the shot path. Doorkari allows a "Tir" hit to open the
    /// door.
    /// </summary>
    public bool Bargh,
     Doorkari, Hard_time;
    void Start()
    {
        _GameManager = FindObjectOfType<GameManager>();
    }
    public void toch_Door()
    {
        if (Bargh)
        {
            if (_GameManager.VazBazi == GameState.InGame)
            {
                _GameManager.SetState(GameState.InCutsean);
                StartCoroutine("Doorit");
                
            }
        }
        else
        {
            Self.Play("Handel_no_bargh");
        }
    }
    public IEnumerator Doorit()
    {
            Player.SetActive(false);
            Fake_Player.SetActive(true);
            Self.Play("Handel_open");
            Btn_shot.SetActive(true);
            Btn_toch.SetActive(false);
            yield return new WaitForSeconds(3);
            Door.Play("Door_open");
            Player.SetActive(true);
            Fake_Player.SetActive(false);
            _GameManager.SetState(GameState.InGame);
            // The two close coroutines play the same animations and differ only in which delay
            // they wait.
            if (Hard_time)
            {
                StartCoroutine("Hard_close");
            }
            else if (!Hard_time)
            {
                StartCoroutine("easy_close");
            }
    }
    public IEnumerator easy_close()
    {
        yield return new WaitForSeconds(Easy_time);
        Door.Play("Door_Close");
        Self.Play("Handel_close");
    }
    public IEnumerator Hard_close()
    {
        yield return new WaitForSeconds(Hard_Time);
        Door.Play("Door_Close");
        Self.Play("Handel_close");
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Btn_toch.SetActive(false);
            Btn_shot.SetActive(true);
        }

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Btn_toch.SetActive(true);
            Btn_shot.SetActive(false);
        }
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Tir" && Doorkari)
        {
            if (Bargh)
            {
                // This shot path has no state change and no player swap, so play continues during
                // its 2-second wait. Each powered hit starts its own Doorit2 and its own close
                // timer.
                StartCoroutine("Doorit2");
                Destroy(other.gameObject,0.01f);
            }
            else
            {
                Self.Play("Handel_no_bargh");
            }
        }
    }
    public IEnumerator Doorit2()
    {
            Self.Play("Handel_open");
            yield return new WaitForSeconds(2);
            Door.Play("Door_open");
            if (Hard_time)
            {
                StartCoroutine("Hard_close");
            }
            else if (!Hard_time)
            {
                StartCoroutine("easy_close");
            }
    }

}
