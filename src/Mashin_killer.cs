/*
 * Runs the vehicle stage. kmri counts the distance km, and Update compares it with a goal chosen
 * by the Hardnes preference to show Done. Public methods change lane, fire rockets, raise separ
 * and the laser, and switch the flame Atash, whose heat add_asli_hot builds each frame up to an
 * overheat lockout. Flags bug_time, Roc and hot block these actions for set times.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Mashin_killer : MonoBehaviour
{

    public GameObject tex_Es;
    public GameObject tex_Nor;
    public GameObject tex_hard;
    public GameObject colider;
    public GameObject lizer;
    public GameObject Red_lizer;
    public GameObject Tolid2;
    public bool heli;
    public int adding;
    public Animator turn;
    public float km;
    public Text Km_sanj;
    public GameObject separ;
    public GameObject separ_btn;
    public GameObject separ_icon_red;
    public GameObject Done;
    public int add;
    public int add_rocet;
    public Text Add_hot;
    public float add_asli_hot;
    public GameObject rocet;
    public GameObject rocet2;
    public GameObject rocet_icon;
    public GameObject icon_red;
    public GameObject icon_red2;
    public bool hot;
    public bool Roc;
    public bool bug_time;
    public bool hoting;
    public Animator self;
    public GameObject Atash;
    public GameObject icon;
    public GameObject hot_icon;
    public GameObject dod;
    private Life_Line _life;

    /// <summary>
    /// Toggles adding between 0 and 1, so turn and turn2 play on alternate calls.
    /// </summary>
    public void turning()
    {
        if (adding == 0)
        {
            turn.Play("turn");
            adding = 1;
        }
        else if (adding == 1)
        {
            turn.Play("turn2");
            adding = 0;
        }
    }


    /// <summary>
    /// Red_lizer stays on for 12 s in total, while the laser itself is on only for the first 5 s.
    /// </summary>
    public void Lizering()
    {
        Red_lizer.SetActive(true);
        StartCoroutine("Jiiz");
    }

    public IEnumerator Jiiz()
    {
        lizer.SetActive(true);
        yield return new WaitForSeconds(5);
        lizer.SetActive(false);
        yield return new WaitForSeconds(7);
        Red_lizer.SetActive(false);
    }





    // Start is called before the first frame update
    void Start()
    {
        // Hardnes 0, 1 and 2 choose which difficulty text shows; the same values pick the distance
        // goal in Update.
        if(PlayerPrefs.GetInt("Hardnes") == 0)
        {
            tex_Nor.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Hardnes") == 1)
        {
            tex_hard.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Hardnes") == 2)
        {
            tex_Es.SetActive(true);
        }

        _life = FindObjectOfType<Life_Line>();
        StartCoroutine("kmri");
        km = 0;
        add = 1;
    }
     public void separi()
     {
        StartCoroutine("sep");
     }


    public IEnumerator sep()
    {
        // Switching separ off before on makes it start over even if it is still active; the button
        // stays hidden for 10 s.
        separ.SetActive(false);
        separ.SetActive(true);
        separ_btn.SetActive(false);
        separ_icon_red.SetActive(true);
        yield return new WaitForSeconds(10);
        separ_btn.SetActive(true);
        separ_icon_red.SetActive(false);
    }


    public IEnumerator rocet_nis()
    {
        // Reset here so the next salvo starts from the first rocket once Roc clears after 10 s.
        add_rocet = 0;
        rocet_icon.SetActive(false);
        icon_red2.SetActive(true);
        Roc = true;
        yield return new WaitForSeconds(10);
        Roc = false;
        

        rocet_icon.SetActive(true);
        icon_red.SetActive(false);
        icon_red2.SetActive(false);
    }


    public IEnumerator bug()
    {
        bug_time = true;
        yield return new WaitForSeconds(1.5f);
        bug_time = false;
    }

    public void moshak()
    {
        if (!Roc)
        {
            // Lane changes in up and down are refused during the 1.5 s bug window. Stopping before
            // starting lets each shot restart the full window.
            StopCoroutine("bug");
            StartCoroutine("bug");
            // The first call fires rocet and lights icon_red. The second fires rocet2 and starts
            // rocet_nis, which blocks further shots through Roc for 10 s.
            if(add_rocet == 0)
            {
                add_rocet++;
                icon_red.SetActive(true);
                rocet.SetActive(false);
                rocet.SetActive(true);
            }
            else if (add_rocet == 1)
            {
                add_rocet++;
                icon_red2.SetActive(true);
                rocet2.SetActive(false);
                rocet2.SetActive(true);
                StartCoroutine("rocet_nis");

            }
        }
    }


    public void shelik()
    {
        if (!hot)
        {
            Atash.SetActive(true);
            hoting = true;
        }
    }
        
    public void unshelik()
    {
        if (!hot)
        {
        }
        Atash.SetActive(false);
        hoting = false;
    }
     public IEnumerator lineing()
     {
        Add_hot.text = "" + 1;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine("lineing");
        
     }

    public IEnumerator repayr()
    {
        yield return new WaitForSeconds(4);
        hot = false;
        dod.SetActive(false);
        icon.SetActive(true);
        hot_icon.SetActive(false);
    }


     public void up()
        {
        if(!bug_time)
          {
             // add is the lane, from 0 to 2. up moves 0 to 1 or 1 to 2, down moves back, and a
             // call at an edge does nothing.
             if (add == 0)
             {
            add = 1;
            self.Play("down2");
             }
             else if (add == 1)
             {
            add = 2;
            self.Play("up");
             }
          }
        }


     public void down()
        {
        if (!bug_time)
        {
            if (add == 2)
            {
            self.Play("down");
            add = 1;
            }
            else if (add == 1)
            {
                add = 0;
            self.Play("up2");
            }
        }
        }




    public IEnumerator kmri()
    {

        // Each step adds 1 and each wait lasts at least one frame, so km grows by about one per
        // frame and depends on the frame rate; after the eighth step the coroutine restarts
        // itself.
        km++;
        yield return new WaitForSeconds(0.002f);
        km++;
        yield return new WaitForSeconds(0.002f);
        km++;
        yield return new WaitForSeconds(0.002f);
        km++;
        yield return new WaitForSeconds(0.002f);
        km++;
        yield return new WaitForSeconds(0.002f);
        km++;
        yield return new WaitForSeconds(0.002f);
        km++;
        yield return new WaitForSeconds(0.002f);
        km++;
        yield return new WaitForSeconds(0.002f);



        StartCoroutine("kmri");
    }


        // Update is called once per frame
        void Update()
    {

        if (heli)
        {
            // In heli mode, colider is switched off once Life is 0 or below.
            if (_life.Life == 0 || _life.Life < 0)
            {
                colider.SetActive(false);
            }
        }




        // In heli mode, Tolid2 appears past 4000 and Done past 5000. Otherwise the goals are 5000
        // for Hardnes 0, 7000 for 1 and 3000 for 2.
        if (heli == true)
        {
            if (km > 4000)
            {
                Tolid2.SetActive(true);
            }

            if(km > 5000)
            {
                Done.SetActive(true);
            }
        }

        else
        {
            if (PlayerPrefs.GetInt("Hardnes") == 0)
            {
                if (km > 5000)
                {
                    Done.SetActive(true);
                }
            }

            else if (PlayerPrefs.GetInt("Hardnes") == 1)
            {
                if (km > 7000)
                {
                    Done.SetActive(true);
                }
            }
            else if (PlayerPrefs.GetInt("Hardnes") == 2)
            {
                if (km > 3000)
                {
                    Done.SetActive(true);
                }
            }
        }


        Km_sanj.text = "" + km;
        // The text is written before this frame's change, so the overheat check below sees last
        // frame's value.
        Add_hot.text = "" + add_asli_hot;

        // Heat rises by 1 per frame while hoting and falls by 2 otherwise, clamped to 0..350. From
        // 0 it reaches 350 after 350 held frames, and from 350 it cools fully in 175 frames.
        if (hoting)
        {
            add_asli_hot++;
        }

        if (!hoting)
        {
            add_asli_hot -= 2f;
        }

        if (add_asli_hot < 0)
        {
            add_asli_hot = 0;
        }
        if (add_asli_hot > 350)
        {
            add_asli_hot = 350;
        }

        // At 350 the flame is cut and hot blocks shelik; repayr clears hot and restores the icons
        // 4 s later.
        if (Add_hot.text == "350")
        {

            dod.SetActive(true);
            Atash.SetActive(false);
            hot = true;
            icon.SetActive(false);
            hot_icon.SetActive(true);
            StartCoroutine("repayr");
        }

        





    }


}
