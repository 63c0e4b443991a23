/*
 * Runs the in-game HUD and pause menu. Start clamps the stored Power, Ability and Daro counts in
 * PlayerPrefs according to "Hardnes". Update then reads PlayerPrefs and the Player each frame to
 * refresh counters, toggle icons and bag and mask animations. Button handlers spend items (Mednice
 * heals through Life_Line, Shild_on starts a timed shield), switch tutorial pages and step through
 * pause-menu confirmations. Player, GameManager and Life_Line are found once in Start, so handlers
 * that use them need Start to have run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Cavans_Cods : MonoBehaviour
{

    /// <summary>
    /// Played with the "go_last" state by Yes_Last.
    /// </summary>
    public Animator Kadr_go;
    
    //Power for
    public int Pow;
    /// <summary>
    /// Med and Abil, like Pow, are copied each Update from PlayerPrefs "Daro" and "Ability";
    /// nothing in this class reads them back.
    /// </summary>
    public int Med;
    public int Abil;
    
    //FOR helicopter
    public GameObject icon_up;
    public GameObject icon_rocet;
    public GameObject go_last;
    
    //Amozeshi
    public GameObject Amozesh;
    public GameObject Btn_Asli;
    public GameObject Amz1;
    public GameObject Amz2;
    public GameObject Amz3;
    public GameObject Amz4;
    
    //For Sounds
    public GameObject Sound;
    public GameObject No_Sound;
    
    public GameObject Effect_Off;
    public GameObject Effect_On;
    
    public Animator Anim_Mask;
    
    //For Kadr
    public Animator Klids;
    public Animator Exit_Kadr;
    
    //FOR Bools
    public bool Shild_Is_On;
    public bool Mask_Is_On;

    //For Ability
    public Text Ability_text;
    public Text Daro_Text;
    //YAra
    public Animator Bag;

    public GameObject Help;
    public GameObject Stop_btns;
    public GameObject sure_btn;

    public GameObject Control1;
    public GameObject Control2;

    public GameObject sure_menu;
    public GameObject Kadr_Exit_Obj;
    public GameObject sure_last;

    /// <summary>
    /// Bag state: Update plays "bag_on" at 0 and "bag_off" at 1. Bag_open increments it, and Update
    /// wraps 2 back to 0. Start sets it to 1, so the bag begins with "bag_off".
    /// </summary>
    public int bagi;
    /// <summary>
    /// Mask step: Mask_on turns the mask on at 0 and off at 1, then increments; Update wraps 2 back
    /// to 0.
    /// </summary>
    public int maski;

    /// <summary>
    /// Ability_Add and Daro_Add are per-frame copies of the stored counts and are not used for
    /// spending.
    /// </summary>
    public int Ability_Add;
    public int Daro_Add;
    
    public GameObject Shild;
    public GameObject Daro_sabz;

    public Animator Mask;

    private GameManager _GameManager;
    private Life_Line _Life_Line;
    private Player _Player;
    public GameObject Heal;
    
    //link Open
    public void OpenUrl(string Url)
    {
        Application.OpenURL(Url);
    }

    public void sound()
    {
        // An unset key reads as 0. It is first set to 1, and the next check then turns it into 2,
        // so the first press from an unset state turns sound off. After that, presses alternate
        // between 1 (on) and 2 (off).
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            PlayerPrefs.SetInt("Sound",1);
        }
        
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            PlayerPrefs.SetInt("Sound",2);
        }
        else if(PlayerPrefs.GetInt("Sound") == 2)
        {
            PlayerPrefs.SetInt("Sound",1);
        }
    }

    //Amozesh
    public void GameControler()
    {
        // Each of the four tutorial handlers activates exactly one Amz page and hides the other
        // three.
        Amz1.SetActive(true);
        Amz2.SetActive(false);
        Amz3.SetActive(false);
        Amz4.SetActive(false);
    }
    public void Karacter()
    {
        Amz1.SetActive(false);
        Amz2.SetActive(true);
        Amz3.SetActive(false);
        Amz4.SetActive(false);
    }
    public void Abzar()
    {
        Amz1.SetActive(false);
        Amz2.SetActive(false);
        Amz3.SetActive(true);
        Amz4.SetActive(false);
    }
    public void Viroses()
    {
        Amz1.SetActive(false);
        Amz2.SetActive(false);
        Amz3.SetActive(false);
        Amz4.SetActive(true);
    }
    void Start () 
    {
        bagi = 1;
        _Player = FindObjectOfType<Player>();
        _GameManager = FindObjectOfType<GameManager>();
        _Life_Line = FindObjectOfType<Life_Line>(); 
        // Example: on Hardnes 0, a Power of 0 becomes 3 and a Power of 9 becomes 6; on Hardnes 1
        // they become 1 and 4. Any other Hardnes value leaves Power as stored.
        if (PlayerPrefs.GetInt("Power") < 2)
        {
            if (PlayerPrefs.GetInt("Hardnes") == 0)
            {
                PlayerPrefs.SetInt("Power",3);
            }
            if (PlayerPrefs.GetInt("Hardnes") == 1)
            {
                PlayerPrefs.SetInt("Power",1);
            }
        }
        else if(PlayerPrefs.GetInt("Power") > 6)
        {
            if (PlayerPrefs.GetInt("Hardnes") == 0)
            {
                PlayerPrefs.SetInt("Power",6);
            }

            if (PlayerPrefs.GetInt("Hardnes") == 1)
            {
                PlayerPrefs.SetInt("Power",4);
            }
        }
        
        //Abil
        if (PlayerPrefs.GetInt("Ability") < 2)
        {
            // Ability bounds: Hardnes 0 raises values below 2 to 2 and lowers values above 5 to 5.
            // Hardnes 1 gives 1 and 4.
            if (PlayerPrefs.GetInt("Hardnes") == 0)
            {
                PlayerPrefs.SetInt("Ability",2);
            }
            if (PlayerPrefs.GetInt("Hardnes") == 1)
            {
                PlayerPrefs.SetInt("Ability",1);
            }
        }
        else if(PlayerPrefs.GetInt("Ability") > 5)
        {
            if (PlayerPrefs.GetInt("Hardnes") == 0)
            {
                PlayerPrefs.SetInt("Ability",5);
            }

            if (PlayerPrefs.GetInt("Hardnes") == 1)
            {
                PlayerPrefs.SetInt("Ability",4);
            }
        }
        
        //Daro
        if (PlayerPrefs.GetInt("Daro") < 2)
        {
            // Daro bounds: Hardnes 0 gives 2 and 5, Hardnes 1 gives 1 and 3.
            if (PlayerPrefs.GetInt("Hardnes") == 0)
            {
                PlayerPrefs.SetInt("Daro",2);
            }
            if (PlayerPrefs.GetInt("Hardnes") == 1)
            {
                PlayerPrefs.SetInt("Daro",1);
            }
        }
        else if(PlayerPrefs.GetInt("Daro") > 5)
        {
            if (PlayerPrefs.GetInt("Hardnes") == 0)
            {
                PlayerPrefs.SetInt("Daro",5);
            }

            if (PlayerPrefs.GetInt("Hardnes") == 1)
            {
                PlayerPrefs.SetInt("Daro",3);
            }
        }

    }

    public void Back_Amozeshi()
    {
        Btn_Asli.SetActive(true);
        Amozesh.SetActive(false);
    }

    public void Go_Amozeshi()
    {
        Btn_Asli.SetActive(false);
        Amozesh.SetActive(true);
    }

    public void Cont1()
    {
        Control1.SetActive(false);
        Control2.SetActive(true);
        // Chideman 1 selects the Control2 layout. Update keeps applying it every frame with Klids
        // "2", so the choice persists across frames and sessions.
        PlayerPrefs.SetInt("Chideman",1);
    }

    /// <summary>
    /// As in Sitings: 0 and 1 mean on and turn to 2 (off); 2 turns back to 1.
    /// </summary>
    public void Effect()
    {
        if (PlayerPrefs.GetInt("Effect") < 2)
        {
            PlayerPrefs.SetInt("Effect", 2);
            Effect_On.SetActive(false);
            Effect_Off.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("Effect") == 2)
        {
            PlayerPrefs.SetInt("Effect", 1);
            Effect_Off.SetActive(false);
            Effect_On.SetActive(true);
        }
    }
    
    public void Cont2()
    {
        Control1.SetActive(true);
        Control2.SetActive(false);
        PlayerPrefs.SetInt("Chideman",2);
    }
    
    //Shild
    
    public IEnumerator Shilding()
    {
        // WaitForSeconds counts scaled time, so the 12-second shield pauses while Time.timeScale
        // is 0.
        yield return new WaitForSeconds(12f);
        Shild_Is_On = false;
        Shild.SetActive(false);
        _Player.shild = false;
    }
    
    


    void Update () 
    {
        // Plays every frame, so the bag animation always follows bagi.
        if (bagi == 0)
        {
            Bag.Play("bag_on");
        }

        if (bagi == 1)
        {
            Bag.Play("bag_off");
        }


        // These caps run every frame, so any later increase is bounded: Daro at most 7, Ability at
        // most 6, bomb at most 7.
        if (PlayerPrefs.GetInt("Daro") > 7)
        {
            PlayerPrefs.SetInt("Daro", 7);
        }
        if (PlayerPrefs.GetInt("Ability") > 6)
        {
            PlayerPrefs.SetInt("Ability", 6);
        }
        if (PlayerPrefs.GetInt("bomb") > 7)
        {
            PlayerPrefs.SetInt("bomb", 7);
        }

        Pow = PlayerPrefs.GetInt("Power");
        Med = PlayerPrefs.GetInt("Daro");
        Abil = PlayerPrefs.GetInt("Ability");
        // The up and rocket icons only change while Player.Rocet is true; otherwise they keep
        // their last state.
        if (_Player.Rocet)
        {
            if (_Player.Rozamin == false)
            {
                icon_up.SetActive(false);
                icon_rocet.SetActive(true);                
            }

            if (_Player.Rozamin == true)
            {
                icon_up.SetActive(true);
                icon_rocet.SetActive(false);
            }
        }
        
        
        // Effect values 0 and 1 both count as on, matching Effect().
        if (PlayerPrefs.GetInt("Effect") < 2)
        {
            Effect_On.SetActive(true);
            Effect_Off.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Effect") == 2)
        {
            Effect_Off.SetActive(true);
            Effect_On.SetActive(false);
        }
        //Sounds check
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            // Sound 0 (never set) matches neither branch, so both icons keep their scene state
            // until sound() first runs.
            Sound.SetActive(true);
            No_Sound.SetActive(false);
        }

        else if (PlayerPrefs.GetInt("Sound") == 2 )
        {
            Sound.SetActive(false);
            No_Sound.SetActive(true);
        }
        
        
        // Chideman 0 leaves the controls as placed in the scene.
        if (PlayerPrefs.GetInt("Chideman") == 1)
        {   
            Klids.Play("2");
            Control1.SetActive(false);
            Control2.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Chideman") == 2)
        {
            Klids.Play("1");
            Control1.SetActive(true);
            Control2.SetActive(false);
        }

        if (Mask_Is_On == true)
        {
            Anim_Mask.Play("Mask_on");
        }
        if (Mask_Is_On == false)
        {
            Anim_Mask.Play("Mask_off");
        }

        Daro_Text.text = "" + PlayerPrefs.GetInt("Daro");
        Daro_Add = PlayerPrefs.GetInt("Daro");
        
        Ability_text.text = "" + PlayerPrefs.GetInt("Ability");
        Ability_Add = PlayerPrefs.GetInt("Ability");

        // The wrap runs after the animation checks, so a frame where bagi is 2 plays nothing and
        // "bag_on" starts on the next frame.
        if (bagi == 2)
        {
            bagi = 0;
        }

        if (maski == 2)
        {
            maski = 0;
        }
    }

    public void Mednice()
    {
        // Heals only in game, only when Life is below 100 and at least one Daro remains. The 70 is
        // added without a cap, so Life 60 becomes 130. Heal and Daro_sabz are switched off and on
        // to replay them.
        if (_GameManager.VazBazi == GameState.InGame)
        {
            if (_Life_Line.Life < 100 && PlayerPrefs.GetInt("Daro") > 0)
            {
                Heal.SetActive(false);
                Heal.SetActive(true);
                Daro_sabz.SetActive(false);
                Daro_sabz.SetActive(true);
                _Life_Line.Life += 70;
                PlayerPrefs.SetInt("Daro", PlayerPrefs.GetInt("Daro") - 1);
            }
        }
      }

    public void Shild_on()
    {
        if (_GameManager.VazBazi == GameState.InGame)
        {
            // Shild_Is_On stays true until Shilding clears it, so a second press during a shield
            // spends nothing and starts no second coroutine.
            if (Shild_Is_On == false)
            {
                if (PlayerPrefs.GetInt("Ability") > 0)
                {
                    _Player.shild = true;
                    Shild_Is_On = true;
                    PlayerPrefs.SetInt("Ability", PlayerPrefs.GetInt("Ability") - 1);
                    Shild.SetActive(false);
                    Shild.SetActive(true);
                    // The name string must match the coroutine method for this overload to start
                    // it.
                    StartCoroutine("Shilding");
                }                
            }

        }

    }
    public void Go_Menu()
    {
        
        // Go_Menu, Yes_menu and No_menu form a confirm step: the pause buttons are hidden while
        // sure_menu asks, and No_menu restores them.
        Stop_btns.SetActive(false);
        sure_menu.SetActive(true);
        
    }

    public void Continue()
    {
        
        // Only the game state changes here; Time.timeScale is not touched.
        _GameManager.SetState(GameState.InGame);

    }
    public void LastCheck()
    {
        Stop_btns.SetActive(false);
        sure_last.SetActive(true);
    }
    
    public void No_Last()
    {
        Stop_btns.SetActive(true);
        sure_last.SetActive(false);
    }

    public void Yes_Last()
    {
        // Restores time scale so scaled-time animations run even if the game was paused.
        Time.timeScale = 1;
        Kadr_go.Play("go_last");
    }
    public void Exit()
    {
            
            Stop_btns.SetActive(false);
            sure_btn.SetActive(true);
    }
    
    public IEnumerator quiting()
    {
        
        yield return new WaitForSeconds(1f);
        Application.Quit();
    }

    public void Yes()
    {
        
            // Time.timeScale must be 1 before quiting starts, because its one-second
            // WaitForSeconds counts scaled time and would not elapse at 0.
            Exit_Kadr.Play("Exit_Kadr");
            Time.timeScale = 1;
            StartCoroutine("quiting");
    }

    public void Score()
    {

    }
    public void No()
    {
        Stop_btns.SetActive(true);
        sure_btn.SetActive(false);
    }

    public void Yes_menu()
    {
        // Kadr_Exit_Obj must be active for the Exit_Kadr animation to show.
        Kadr_Exit_Obj.SetActive(true);
        Exit_Kadr.Play("Exit_kadr_menu");
        Time.timeScale = 1;
    }

    public void No_menu()
    {
        Stop_btns.SetActive(true);
        sure_menu.SetActive(false);
    }

    public void Bag_open()
    {
        // Update wraps bagi from 2 to 0, so presses alternate between open and closed.
        bagi += 1;
    }

    public void helping()
    {
        Help.SetActive(false);
        Help.SetActive(true);
    }
    
    //Mask_on
    public void Mask_on()
    {
        // Mask_Is_On set here also drives Anim_Mask in Update, alongside the direct Mask
        // animation.
        if (maski == 0)
        {
            Mask_Is_On = true;
            Mask.Play("Mask_on");
        }
        else if (maski == 1)
        {
            Mask_Is_On = false;
            Mask.Play("Mask_off");   
        }
        maski += 1;
    }
}
