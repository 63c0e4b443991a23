/*
 * Keeps the game state in VazBazi and applies it. SetState stores the state and calls Refresh. For
 * each state, Refresh sets time scale, screen sleep, audio volume from the "Sound" preference and
 * which of the HUD and pause menu are visible. For the two game-over states it also plays "Die"
 * animations. Every frame, Update re-reads six PlayerPrefs ints into the _x fields, applies the
 * sound setting and turns Escape into a pause during play. btn_Exit runs menuu, which loads the
 * "Menue" scene after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The states passed to GameManager.SetState; each has its own case in Refresh.
/// </summary>
public enum GameState
{
    InGame,
    StopGame,
    InCutsean,
    InAnim,
    GameOver,
    SlowGame,
    GameOver2
}

public class GameManager : MonoBehaviour
{
    public int enemy_dead;

   
    /// <summary>
    /// These hold copies of stored preferences and are rewritten from PlayerPrefs every frame in
    /// Update, so values set on them from outside last only one frame.
    /// </summary>
    public int LebasAsli_x;
    public int Lebasdar_x;
    public int Save_x;
    public int Effect_x;
    public int Chideman_x;
    public int Sound_x;
    public Animator Player;
    public Animator Kadr;
    public Animator Cam;
    public GameObject Grafic_Screen;
    public GameObject Buton_Screen;
    public GameObject Stop_Menu;
    /// <summary>
    /// Change this through SetState; assigning it directly skips Refresh, so nothing on screen, in
    /// audio or in time scale follows.
    /// </summary>
    public GameState VazBazi;

    public void SetState(GameState State)
    {
        VazBazi = State;
        Refresh();
    }

   

    void Start()
    {
       
    }


    void Update()
    {
        // A "Sound" value of 1 gives full volume and 2 mutes. Any other value leaves the volume
        // untouched here, whereas Refresh treats it as full volume.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioListener.volume = 1;
        }

        if (PlayerPrefs.GetInt("Sound") == 2)
        {
            AudioListener.volume = 0;
        }

        LebasAsli_x = PlayerPrefs.GetInt("Lebas");
        Lebasdar_x = PlayerPrefs.GetInt("Lebas_Dar");
        Save_x = PlayerPrefs.GetInt("Save");
        Sound_x = PlayerPrefs.GetInt("Sound");
        Chideman_x = PlayerPrefs.GetInt("Chideman");
        Effect_x = PlayerPrefs.GetInt("Effect");

     

        // Escape pauses only while in normal play; resuming must come from elsewhere through
        // SetState.
        if (VazBazi == GameState.InGame)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                SetState(GameState.StopGame);
            }
        }
    }

    public void btn_Exit()
    {
        StartCoroutine("menuu");
     }

    public IEnumerator menuu()
    {
        SetState(GameState.InCutsean);
        // InCutsean keeps timeScale, and the scaled waits below would never end from the pause
        // menu at 0.
        Time.timeScale = 1;
        // The two waits add up to 1.5 seconds of game time before the scene load.
        yield return new WaitForSeconds(0.5f);
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("Menue");
    }

    /// <summary>
    /// Applies VazBazi, but not every case sets every setting; whatever a case leaves out keeps the
    /// previous state's value. InCutsean leaves timeScale and Grafic_Screen alone. InAnim leaves
    /// both screens. StopGame and SlowGame leave sleep timeout. GameOver and GameOver2 leave both
    /// timeScale and sleep timeout.
    /// </summary>
    void Refresh()
    {
        switch (VazBazi)
        {
            case GameState.InGame:
                // SystemSetting lets the device dim and sleep as usual during play; the cutscene
                // and animation states switch to NeverSleep.
                Screen.sleepTimeout = SleepTimeout.SystemSetting;
                if (PlayerPrefs.GetInt("Sound") == 1)
                {
                    AudioListener.volume = 1;
                }
                else
                    if (PlayerPrefs.GetInt("Sound") == 2)
                    {
                        AudioListener.volume = 0;
                    }
                    else
                    {
                        AudioListener.volume = 1;
                    }
                Time.timeScale = 1;

                Grafic_Screen.SetActive(true);
                Buton_Screen.SetActive(true);
               
                Stop_Menu.SetActive(false);
                
                break;

            case GameState.StopGame:
                // A timeScale of 0 freezes physics and scaled coroutine waits until another state
                // sets it again.
                Time.timeScale = 0;
                Stop_Menu.SetActive(true);
                Buton_Screen.SetActive(false);
                Grafic_Screen.SetActive(false);
                if (PlayerPrefs.GetInt("Sound") == 1)
                {
                    AudioListener.volume = 1;
                }
                else
                    if (PlayerPrefs.GetInt("Sound") == 2)
                    {
                        AudioListener.volume = 0;
                    }
                    else
                    {
                        AudioListener.volume = 1;
                    }
                break;

            case GameState.InCutsean:
                // Hides only the buttons and the pause menu; Grafic_Screen keeps whatever
                // visibility it had.
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
                if (PlayerPrefs.GetInt("Sound") == 1)
                {
                    AudioListener.volume = 1;
                }
                else
                    if (PlayerPrefs.GetInt("Sound") == 2)
                    {
                        AudioListener.volume = 0;
                    }
                    else
                    {
                        AudioListener.volume = 1;
                    }
                Buton_Screen.SetActive(false);
                Stop_Menu.SetActive(false);

                break;

            case GameState.InAnim:
                
                Screen.sleepTimeout = SleepTimeout.NeverSleep;
                
                if (PlayerPrefs.GetInt("Sound") == 1)
                {
                    AudioListener.volume = 1;
                }
                else
                    if (PlayerPrefs.GetInt("Sound") == 2)
                    {
                        AudioListener.volume = 0;
                    }
                    else
                    {
                        AudioListener.volume = 1;
                    }
               // Restores normal speed, e.g. when entering from the paused or slowed state.
               Time.timeScale = 1;
                Stop_Menu.SetActive(false);

                break;

            case GameState.GameOver:
                Player.Play("Die");
                Player.SetBool("Die", true);
                Kadr.Play("Die");
                if (PlayerPrefs.GetInt("Sound") == 1)
                {
                    AudioListener.volume = 1;
                }
                else
                    if (PlayerPrefs.GetInt("Sound") == 2)
                    {
                        AudioListener.volume = 0;
                    }
                    else
                    {
                        AudioListener.volume = 1;
                    }

               
                Grafic_Screen.SetActive(false);
                Buton_Screen.SetActive(false);
                Stop_Menu.SetActive(false);
                break;

            case GameState.SlowGame:

                if (PlayerPrefs.GetInt("Sound") == 1)
                {
                    AudioListener.volume = 1;
                }
                else
                    if (PlayerPrefs.GetInt("Sound") == 2)
                    {
                        AudioListener.volume = 0;
                    }
                    else
                    {
                        AudioListener.volume = 1;
                    }

                // 0.2 runs the game at a fifth of normal speed, so scaled waits take five times as
                // long in real time: a 1-second wait lasts 5 seconds.
                Time.timeScale = 0.2f;


                Grafic_Screen.SetActive(false);
                Buton_Screen.SetActive(false);
                Stop_Menu.SetActive(false);
                break;
            case GameState.GameOver2:

                // Like GameOver, but the Cam animator plays "Die" in place of the Player animator,
                // and no Die flag is set.
                Cam.Play("Die");
                Kadr.Play("Die");
                if (PlayerPrefs.GetInt("Sound") == 1)
                {
                    AudioListener.volume = 1;
                }
                else
                    if (PlayerPrefs.GetInt("Sound") == 2)
                    {
                        AudioListener.volume = 0;
                    }
                    else
                    {
                        AudioListener.volume = 1;
                    }
               
                Grafic_Screen.SetActive(false);
                Buton_Screen.SetActive(false);
                Stop_Menu.SetActive(false);
                break;
        }
    }

}
