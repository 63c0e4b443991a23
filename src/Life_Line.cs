/*
 * Holds the player's Life and turns it into HUD state. While GameManager reports InGame, each
 * frame updates the text, the bar animation, the heartbeat, the blood overlays and the heart or
 * armor icons, and sets GameOver at 0 or below. Other components write Life directly: Abb_Barghi
 * zeroes it and Cavans_Cods adds 70. On Hardnes 2, unless Mashini is set, a coroutine regenerates
 * life.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Life_Line : MonoBehaviour
{
    /// <summary>
    /// When true, Start skips the regeneration coroutine whatever the difficulty.
    /// </summary>
    public bool Mashini;
    public Text Life_text;
    public int Life;
    public Animator Life_line;
    public Animator Ghalb;

    public GameObject Armo_ax;
    public GameObject galb_ax;
    public GameObject Separ_life;
    

    public GameObject Blood1;
    public GameObject Blood2;
    public GameObject Blood3;
    public GameObject Blood4;

    private GameManager _GameManager;

    /// <summary>
    /// Adds 5 every 10 scaled seconds by restarting itself and never stops. It has no cap, so Life
    /// can pass 100 and bring up the armor display.
    /// </summary>
    public IEnumerator Tapesh()
    {
    
        yield return new WaitForSeconds(10);
        Life += 5;
        StartCoroutine("Tapesh");
    }

    void Start()
    {
        if (Mashini == false)
        {
            if (PlayerPrefs.GetInt("Hardnes") == 2)
            {
                StartCoroutine("Tapesh"); 
            }          
        }

        _GameManager = FindObjectOfType<GameManager>();
    }

    void Update()
    {
        
        // The text refreshes even outside InGame.
        Life_text.text = "" + Life;
     
        
        if (_GameManager.VazBazi == GameState.InGame)
        {
            // Negative Life is clamped to 0 and ends the game; exactly 0 is handled by the check
            // at the end.
            if (Life < 0)
            {
                Life = 0;
                _GameManager.SetState(GameState.GameOver);
                galb_ax.SetActive(true);
                Armo_ax.SetActive(false);
                Separ_life.SetActive(false);
            }
        
            // Above 100, Armo_ax and Separ_life replace the heart icon; at 100 and below, the
            // heart shows.
            if (Life < 100)
            {
                galb_ax.SetActive(true);
                Armo_ax.SetActive(false);
                Separ_life.SetActive(false);
            }

            if (Life > 100)
            {
                Life_line.Play("100");
                Blood1.SetActive(false);
                Blood2.SetActive(false);
                Blood3.SetActive(false);
                Blood4.SetActive(false);
                Ghalb.Play("tapesh");
                galb_ax.SetActive(false);
                Armo_ax.SetActive(true);
                Separ_life.SetActive(true);
            }

            if (Life == 100)
            {
                Life_line.Play("100");
                Blood1.SetActive(false);
                Blood2.SetActive(false);
                Blood3.SetActive(false);
                Blood4.SetActive(false);
                Ghalb.Play("tapesh");
                galb_ax.SetActive(true);
                Armo_ax.SetActive(false);
                Separ_life.SetActive(false);
            }
        
            // Heartbeat bands: above 60 plays "tapesh" and clears blood, exactly 50 plays
            // "tapesh50", below 30 plays "tapesh20". Other values from 30 to 60 keep the last
            // heartbeat state.
            if (Life > 60)
            {
                Blood1.SetActive(false);
                Blood2.SetActive(false);
                Blood3.SetActive(false);
                Blood4.SetActive(false);
                Ghalb.Play("tapesh");
            }
            else if(Life == 50)
            {
                Blood1.SetActive(true);
                Blood2.SetActive(false);
                Blood3.SetActive(false);
                Blood4.SetActive(false);
                Ghalb.Play("tapesh50");
            }
            else if (Life < 30)
            {
                Ghalb.Play("tapesh20");
            }

            if (Life == 100)
            {
                Life_line.Play("100");
            }

            // Bar states only match multiples of 5 from 5 to 100 (above 100 plays "100" earlier).
            // A value like 73 keeps the previous bar, and later checks override earlier ones in
            // the same frame; for example, 45 shows Blood1 from the "40" band.
            if (Life == 90 || Life == 95)
            {
                Life_line.Play("90");
            }

            if (Life == 80 || Life == 85)
            {
                Life_line.Play("80");
            }

            if (Life == 70 || Life == 75)
            {
                Life_line.Play("70");
            }

            if (Life == 60 || Life == 65)
            {
                Life_line.Play("60");
            }

            if (Life == 50 || Life == 55)
            {
                Life_line.Play("50");
            }

            if (Life == 40 || Life == 45)
            {
                Life_line.Play("40");
            
                Blood1.SetActive(true);
                Blood2.SetActive(false);
                Blood3.SetActive(false);
                Blood4.SetActive(false);
            }

            if (Life == 30 || Life == 35)
            {
                Blood1.SetActive(true);
                Blood2.SetActive(true);
                Blood3.SetActive(false);
                Blood4.SetActive(false);
                Life_line.Play("30");
            }

            if (Life == 20 || Life == 25)
            {
                Blood1.SetActive(true);
                Blood2.SetActive(true);
                Blood3.SetActive(true);
                Blood4.SetActive(false);
                Life_line.Play("20");
            }

            // From 5 to 15, all four blood overlays show.
            if (Life == 10 || Life == 15 || Life == 5)
            {
                Blood1.SetActive(true);
                Blood2.SetActive(true);
                Blood3.SetActive(true);
                Blood4.SetActive(true);
                Life_line.Play("10");
            }

            // Once GameOver is set, the InGame check stops this block on later frames.
            if (Life == 0)
            {
                _GameManager.SetState(GameState.GameOver);
            }
            

        }
    }
}
