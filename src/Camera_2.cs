/*
 * Plays a timed camera cut once at start. act sets the game to InCutsean, swaps Camera_One for
 * Camera_Two, waits Timer seconds, swaps them back and returns the state to InGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Camera_2 : MonoBehaviour
{
    public float Timer;
    public GameObject Camera_One;
    public GameObject Camera_Two;
    private GameManager _GameManager;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GameManager>();
        StartCoroutine("act");
    }

    
    public IEnumerator act(){
        _GameManager.SetState(GameState.InCutsean);
        Camera_One.SetActive(false);
        Camera_Two.SetActive(true);
        // This wait counts scaled time, so a timeScale of 0 would keep the second camera on.
        yield return new WaitForSeconds(Timer);
        Camera_One.SetActive(true);
        Camera_Two.SetActive(false);
        _GameManager.SetState(GameState.InGame);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
