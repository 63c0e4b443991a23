/*
 * Level-select button. Each frame it shows the lock overlay Loc unless level_namber is at most the
 * saved "Save" progress. leveling shows Play_btn, plays the shomar state and replays seda.
 * Goto_room hides BTN, shows kadr and replays seda2, then loads level_name one scaled second
 * later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Levels_menu : MonoBehaviour
{
    public GameObject seda;
    public GameObject Play_btn;
    public GameObject kadr;
    public GameObject seda2;
    
    public GameObject BTN;

    public Animator self;

    public string shomar;
    public string level_name;

    public int level_namber;

    public GameObject Loc;

    void Start ()
    {
    }

    void Update () 
    {
        // An unset "Save" reads as 0, so only level numbers of 0 or below are unlocked before any
        // progress is stored.
        if (level_namber <= PlayerPrefs.GetInt("Save"))
        {
            Loc.SetActive(false);
        }
        else
        {
            Loc.SetActive(true);
        }
    }

    public void leveling()
    {
        Play_btn.SetActive(true);
        self.Play(shomar);
        seda.SetActive(false);
        seda.SetActive(true);
    }

    public void Goto_room()
    {
        StartCoroutine("goo");
    }

    public IEnumerator goo()
    {
        BTN.SetActive(false);
        kadr.SetActive(true);
        seda2.SetActive(false);
        seda2.SetActive(true);
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene(level_name);
    }
}
