/*
 * Pause screen that freezes the game in Start by setting Time.timeScale to 0. Continue restores
 * time scale 1, sets GameManager to InGame and hides stop_screen. Exiting shows the exit frame and
 * restores time scale so the quiting coroutine's one-second wait can pass. That coroutine hides
 * car, shows siyah, then activates Done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stop_heli : MonoBehaviour
{
    public GameObject stop_screen;
    public GameObject Kadr_Exit_Obj;
    public GameObject car;
    public GameObject siyah;
    public GameObject Done;
    //For Kadr
    public Animator Exit_Kadr;
    
    private GameManager _GameManager;
    
    
    void Start ()
    {
        Time.timeScale = 0;

        

        _GameManager = FindObjectOfType<GameManager>();

    }

    public void Continue()
    {
        Time.timeScale = 1;
        _GameManager.SetState(GameState.InGame);        
        
        
        stop_screen.SetActive(false);
    }

    public IEnumerator quiting()
    {
        car.SetActive(false);
        siyah.SetActive(true);
        yield return new WaitForSeconds(1f);
        Done.SetActive(true);
    }

    public void Exiting()
    {
        Kadr_Exit_Obj.SetActive(true);
        Exit_Kadr.Play("Exit_Kadr");
        Time.timeScale = 1;
        StartCoroutine("quiting");
    }
    void Update () 
    {
        
        
    }
}
