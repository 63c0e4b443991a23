/*
 * Drives the main menu. Most buttons start a coroutine that spawns dayere, plays a numbered
 * clicker state and shows fade, then swaps the main buttons BTN_Asli for a panel; the matching
 * back method hides that panel and restores BTN_Asli. Progress lives in PlayerPrefs: Save picks
 * the scene to continue from, and Hardnes stores the chosen difficulty before a new game opens
 * Cut_1. Handlers also restart seda or s_back, either directly or through the click flag, which
 * Update consumes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Menu_Manager : MonoBehaviour
{
    public GameObject Ehscren;
    public int Sound_x;
    public int Effect_x;
    public int Chideman_x;
    public int Save_x;
    public GameObject Buy_Screen;
    public GameObject Sure_ReGame;
    public GameObject Levels_Sure;
    public GameObject kadr;
    public GameObject HM_team;
    public GameObject HM_screen;
    public bool click;
    public GameObject seda;
    public GameObject s_back;
    public GameObject grop_start;
    public GameObject grop_siting;
    public GameObject grop_other;
    public GameObject grop_infinit;
    public GameObject grop_exit;
    public GameObject grop_develop;
    public GameObject Amz1;
    public GameObject Amz2;
    public GameObject Amz3;
    public GameObject Amz4;
    public GameObject Amozesh;
    public Animator Starter;
    public Animator clicker;
    public GameObject BTN_Asli;
    public GameObject BTN_Starter;
    public GameObject btn_start;
    public GameObject dayere;
    public GameObject fade;
    public GameObject lebasi;
    public Transform loc;
    public GameObject Me;
    public void OpenUrl(string Url)
    {
        Application.OpenURL(Url);
    }
    public void Exit_app()
    {
        Application.Quit();
    }
    public void Cuntiue_start()
    {
        // A Save of zero or below, including a missing key, which reads as 0, counts as no
        // progress, so Continue does nothing.
        if (PlayerPrefs.GetInt("Save") > 0)
        {
            StartCoroutine("go_edame");
        }
    }
    /// <summary>
    /// Hides Ehscren, shows kadr, waits one second, then loads the scene for the stored Save value.
    /// Values 1 to 29 each map to one scene, for example 9 to Level-mashin and 23 to Level-heli.
    /// Anything above 29 also loads Level-9.END.
    /// </summary>
    public IEnumerator go_edame()
    {
        Ehscren.SetActive(false);
        kadr.SetActive(true);
        // Turning seda off before turning it on restarts it even when it is already active,
        // because SetActive(true) on an active object changes nothing.
        seda.SetActive(false);
        seda.SetActive(true);
        yield return new WaitForSeconds(1);
        // Save is read again for each test but does not change in between, so at most one scene
        // load is requested.
        if (PlayerPrefs.GetInt("Save") == 1)
        {
            SceneManager.LoadScene("Level-1");
        }
        if (PlayerPrefs.GetInt("Save") == 2)
        {
            SceneManager.LoadScene("Level-1.3");
        }
        if (PlayerPrefs.GetInt("Save") == 3)
        {
            SceneManager.LoadScene("Level-1.4");
        }
        if (PlayerPrefs.GetInt("Save") == 4)
        {
            SceneManager.LoadScene("Level-2.1");
        }
        if (PlayerPrefs.GetInt("Save") == 5)
        {
            SceneManager.LoadScene("Level-2.2");
        }
        if (PlayerPrefs.GetInt("Save") == 6)
        {
            SceneManager.LoadScene("Level-2.3");
        }
        if (PlayerPrefs.GetInt("Save") == 7)
        {
            SceneManager.LoadScene("Level-2.3.2");
        }
        if (PlayerPrefs.GetInt("Save") == 8)
        {
            SceneManager.LoadScene("Level-2.4");
        }
        if (PlayerPrefs.GetInt("Save") == 9)
        {
            SceneManager.LoadScene("Level-mashin");
        }
        if (PlayerPrefs.GetInt("Save") == 10)
        {
            SceneManager.LoadScene("Level-3.1");
        }
        if (PlayerPrefs.GetInt("Save") == 11)
        {
            SceneManager.LoadScene("Level-3.2");
        }
        if (PlayerPrefs.GetInt("Save") == 12)
        {
            SceneManager.LoadScene("Level-4.1");
        }
        if (PlayerPrefs.GetInt("Save") == 13)
        {
            SceneManager.LoadScene("Level-4.2");
        }
        if (PlayerPrefs.GetInt("Save") == 14)
        {
            SceneManager.LoadScene("Level-4.3");
        }
        if (PlayerPrefs.GetInt("Save") == 15)
        {
            SceneManager.LoadScene("Level-4.4");
        }
        if (PlayerPrefs.GetInt("Save") == 16)
        {
            SceneManager.LoadScene("Level-5.1");
        }
        if (PlayerPrefs.GetInt("Save") == 17)
        {
            SceneManager.LoadScene("Level-5.2");
        }
        if (PlayerPrefs.GetInt("Save") == 18)
        {
            SceneManager.LoadScene("Level-6");
        }
        if (PlayerPrefs.GetInt("Save") == 19)
        {
            SceneManager.LoadScene("Level-7.1");
        }
        if (PlayerPrefs.GetInt("Save") == 20)
        {
            SceneManager.LoadScene("Level-7.2");
        }
        if (PlayerPrefs.GetInt("Save") == 21)
        {
            SceneManager.LoadScene("Level-7.3");
        }
        if (PlayerPrefs.GetInt("Save") == 22)
        {
            SceneManager.LoadScene("Level-7.4");
        }
        if (PlayerPrefs.GetInt("Save") == 23)
        {
            SceneManager.LoadScene("Level-heli");
        }
        if (PlayerPrefs.GetInt("Save") == 24)
        {
            SceneManager.LoadScene("Level-8.1");
        }
        if (PlayerPrefs.GetInt("Save") == 25)
        {
            SceneManager.LoadScene("Level-8.2");
        }
        if (PlayerPrefs.GetInt("Save") == 26)
        {
            SceneManager.LoadScene("Level-8.3");
        }
        if (PlayerPrefs.GetInt("Save") == 27)
        {
            SceneManager.LoadScene("Level-8.4");
        }
        if (PlayerPrefs.GetInt("Save") == 28)
        {
            SceneManager.LoadScene("Level-9.Delta");
        }
        if (PlayerPrefs.GetInt("Save") == 29)
        {
            SceneManager.LoadScene("Level-9.END");
        }
        if(PlayerPrefs.GetInt("Save") > 29)
        {
            SceneManager.LoadScene("Level-9.END");
        }
    }
    public void Store()
    {
        // StartCoroutine runs STR up to its first wait right away, so the effect and seda start in
        // the same frame.
        StartCoroutine("STR");
        seda.SetActive(false);
        seda.SetActive(true);
    }
    /// <summary>
    /// This is the shared transition: effect at loc, clicker animation, half a second, fade, one
    /// more second, then BTN_Asli gives way to the target panel. Dev, ex, siting, other, infinit,
    /// story and amozesh differ only in the animation state and the panel they open.
    /// </summary>
    public IEnumerator STR()
    {
        Instantiate(dayere, loc.position, Quaternion.identity);
        clicker.Play("7");
        yield return new WaitForSeconds(0.5f);
        fade.SetActive(true);
        yield return new WaitForSeconds(1);
        BTN_Asli.SetActive(false);
        Buy_Screen.SetActive(true);
    }
    public void back_buy()
    {
        // Removes the Me object while the shop panel closes.
        Destroy(Me.gameObject);
        s_back.SetActive(false);
        s_back.SetActive(true);
        BTN_Asli.SetActive(true);
        Buy_Screen.SetActive(false);
    }
    public void HM_teaming()
    {
        seda.SetActive(false);
        seda.SetActive(true);
        HM_team.SetActive(true);
        HM_screen.SetActive(false);
    }
    public void HM_teaming_back()
    {
        seda.SetActive(false);
        seda.SetActive(true);
        HM_team.SetActive(false);
        HM_screen.SetActive(true);
    }
    public void HM_back()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        grop_develop.SetActive(false);
        BTN_Asli.SetActive(true);
    }
    /// <summary>
    /// New-game confirmation: hides Ehscren and Levels_Sure and shows Sure_ReGame. No brings
    /// Levels_Sure back, and Yes shows Ehscren with the difficulty choices.
    /// </summary>
    public void Sure_ReGaming()
    {
        Ehscren.SetActive(false);
        seda.SetActive(false);
        seda.SetActive(true);
        Sure_ReGame.SetActive(true);
        Levels_Sure.SetActive(false);
    }
    public void Sure_ReGaming_No()
    {
        Levels_Sure.SetActive(true);
        Sure_ReGame.SetActive(false);
    }
    public void Sure_ReGaming_Yes()
    {
        seda.SetActive(false);
        seda.SetActive(true);
        Sure_ReGame.SetActive(false);
        Ehscren.SetActive(true);
    }
    public void Harf_start()
    {
        seda.SetActive(false);
        seda.SetActive(true);
        // The difficulty buttons differ only in the Hardnes value they store: 1 here, 2 for
        // UltraEasy_start and 0 for Easy_start. All three then run Yep_sure.
        PlayerPrefs.SetInt("Hardnes", 1);
        StartCoroutine("Yep_sure");
    }
    public void UltraEasy_start()
    {
        seda.SetActive(false);
        seda.SetActive(true);
        PlayerPrefs.SetInt("Hardnes", 2);
        StartCoroutine("Yep_sure");
    }
    public void Easy_start()
    {
        seda.SetActive(false);
        seda.SetActive(true);
        PlayerPrefs.SetInt("Hardnes",0);
        StartCoroutine("Yep_sure");
    }
    public IEnumerator Yep_sure()
    {
        Ehscren.SetActive(false);
        kadr.SetActive(true);
        seda.SetActive(false);
        seda.SetActive(true);
        yield return new WaitForSeconds(1);
        // LoadScene completes on the next frame, so the Save reset below still runs and the new
        // game starts with Save 0.
        SceneManager.LoadScene("Cut_1");
        PlayerPrefs.SetInt("Save", 0);
    }
    void Start()
    {
        // Point is cleared each time this menu starts.
        PlayerPrefs.SetInt("Point", 0);
    }
    void Update()
    {
        // Copies these prefs into the public fields every frame, so the fields always show the
        // stored values.
        Save_x = PlayerPrefs.GetInt("Save");
        Sound_x = PlayerPrefs.GetInt("Sound");
        Chideman_x = PlayerPrefs.GetInt("Chideman");
        Effect_x = PlayerPrefs.GetInt("Effect");
        // Handlers that set click get their seda restart here on the next Update. By then the
        // coroutine they started has already spawned its effect.
        if (click)
        {
            seda.SetActive(false);
            seda.SetActive(true);
            click = false;
        }
    }
    public void Developer()
    {
        StartCoroutine("Dev");
        seda.SetActive(false);
        seda.SetActive(true);
    }
    public IEnumerator Dev()
    {
        Instantiate(dayere, loc.position, Quaternion.identity);
        clicker.Play("6");
        yield return new WaitForSeconds(0.5f);
        fade.SetActive(true);
        yield return new WaitForSeconds(1);
        BTN_Asli.SetActive(false);
        grop_develop.SetActive(true);
    }
    public void Exit_Game()
    {
        // This only opens the exit panel; quitting happens in Exit_app.
        StartCoroutine("ex");
        click = true;
    }
    public IEnumerator ex()
    {
        Instantiate(dayere, loc.position, Quaternion.identity);
        clicker.Play("9");
        yield return new WaitForSeconds(0.5f);
        fade.SetActive(true);
        yield return new WaitForSeconds(1);
        BTN_Asli.SetActive(false);
        grop_exit.SetActive(true);
    }
    public void back_exit()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        lebasi.SetActive(false);
        grop_exit.SetActive(false);
        BTN_Asli.SetActive(true);
    }
    public void Sitings_com()
    {
        StartCoroutine("siting");
        click = true;
    }
    public IEnumerator siting()
    {
        Instantiate(dayere, loc.position, Quaternion.identity);
        clicker.Play("4");
        yield return new WaitForSeconds(0.5f);
        fade.SetActive(true);
        yield return new WaitForSeconds(1);
        // lebasi opens together with the settings panel, and both back_sitings and back_exit hide
        // it.
        lebasi.SetActive(true);
        BTN_Asli.SetActive(false);
        grop_siting.SetActive(true);
    }
    public void back_sitings()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        lebasi.SetActive(false);
        grop_siting.SetActive(false);
        BTN_Asli.SetActive(true);
    }
    public void Other_Game()
    {
        StartCoroutine("other");
        click = true;
    }
    public IEnumerator other()
    {
        Instantiate(dayere, loc.position, Quaternion.identity);
        clicker.Play("5");
        yield return new WaitForSeconds(0.5f);
        fade.SetActive(true);
        yield return new WaitForSeconds(1);
        BTN_Asli.SetActive(false);
        grop_other.SetActive(true);
    }
    public void back_other()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        grop_other.SetActive(false);
        BTN_Asli.SetActive(true);
    }
    public void infinit_start()
    {
        StartCoroutine("infinit");
        click = true;
    }
    public IEnumerator infinit()
    {
        Instantiate(dayere, loc.position, Quaternion.identity);
        clicker.Play("2");
        yield return new WaitForSeconds(0.5f);
        fade.SetActive(true);
        yield return new WaitForSeconds(1);
        BTN_Asli.SetActive(false);
        grop_infinit.SetActive(true);
    }
    public void back_infinit()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        grop_infinit.SetActive(false);
        BTN_Asli.SetActive(true);
    }
    public void start_story()
    {
        StartCoroutine("story");
        click = true;
    }
    public IEnumerator story()
    {
        Instantiate(dayere, loc.position, Quaternion.identity);
        clicker.Play("1");
        yield return new WaitForSeconds(0.5f);
        fade.SetActive(true);
        yield return new WaitForSeconds(1);
        BTN_Asli.SetActive(false);
        grop_start.SetActive(true);
    }
    public void back_story()
    {
        // Ehscren is hidden here too, so leaving the story panel also closes a difficulty screen
        // that Sure_ReGaming_Yes opened.
        Ehscren.SetActive(false);
        s_back.SetActive(false);
        s_back.SetActive(true);
        grop_start.SetActive(false);
        BTN_Asli.SetActive(true);        
    }
    public void Amozeshi()
    {
        StartCoroutine("amozesh");
        click = true;
    }
    public IEnumerator amozesh()
    {
        Instantiate(dayere, loc.position, Quaternion.identity);
        clicker.Play("3");
        yield return new WaitForSeconds(0.5f);
        fade.SetActive(true);
        yield return new WaitForSeconds(1);
        BTN_Asli.SetActive(false);
        Amozesh.SetActive(true);
    }
    public void back_Amozesh()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        Amozesh.SetActive(false);
        BTN_Asli.SetActive(true);
    }
    /// <summary>
    /// The four tutorial tabs each show one of Amz1 to Amz4 and hide the other three.
    /// </summary>
    public void GameControler()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        Amz1.SetActive(true);
        Amz2.SetActive(false);
        Amz3.SetActive(false);
        Amz4.SetActive(false);
    }
    public void Karacter()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        Amz1.SetActive(false);
        Amz2.SetActive(true);
        Amz3.SetActive(false);
        Amz4.SetActive(false);
    }
    public void Abzar()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        Amz1.SetActive(false);
        Amz2.SetActive(false);
        Amz3.SetActive(true);
        Amz4.SetActive(false);
    }
    public void Viroses()
    {
        s_back.SetActive(false);
        s_back.SetActive(true);
        Amz1.SetActive(false);
        Amz2.SetActive(false);
        Amz3.SetActive(false);
        Amz4.SetActive(true);
    }
    public void Start_it()
    {
        StartCoroutine("Starer_go");
    }
    /// <summary>
    /// Opening sequence: hides btn_start, plays Start_go on Starter with the dayere effect, then
    /// after one second shows fade. After another second it replaces BTN_Starter with the main
    /// buttons BTN_Asli.
    /// </summary>
    public IEnumerator Starer_go()
    {
        btn_start.SetActive(false);
        Starter.Play("Start_go");
        Instantiate(dayere, loc.position, Quaternion.identity);
        yield return new WaitForSeconds(1f);
        fade.SetActive(true);
        yield return new WaitForSeconds(1);
        BTN_Asli.SetActive(true);
        BTN_Starter.SetActive(false);
    }
}
