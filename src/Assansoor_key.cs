/*
 * Drives an elevator call point. While the player is inside the trigger, the elevator button
 * replaces the shot button. go starts going, which hides that button and puts the game in InAnim.
 * It then sets the animator's up, zero and down bools from the direction flags and returns to
 * InGame after 11 seconds. _GameManager is found in Start, so going needs Start to have run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Assansoor_key : MonoBehaviour
{
    GameManager _GameManager;
    public GameObject btn_shot;
    public GameObject btn_Asansor;
    public Animator self;
    /// <summary>
    /// The flags are checked in order up, down, down_zero, up_zero. If several are set, the last
    /// one checked decides the bools. down_zero and up_zero produce the same bools.
    /// </summary>
    public bool up;
    public bool down;
    public bool down_zero;
    public bool up_zero;
    void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Player"){
            btn_Asansor.SetActive(false);
            btn_shot.SetActive(true);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player"){
            btn_Asansor.SetActive(true);
            btn_shot.SetActive(false);
        }
    }
    public IEnumerator going(){
        btn_Asansor.SetActive(false);
        btn_shot.SetActive(true);
        _GameManager.SetState(GameState.InAnim);
        if(up){
             self.SetBool("up" , true);
             self.SetBool("zero" , false);
             self.SetBool("down" , false);
        }
         if(down){
             self.SetBool("up" , false);
             self.SetBool("zero" , false);
             self.SetBool("down" , true);
        }
         if(down_zero){
             self.SetBool("up" , false);
             self.SetBool("zero" , true);
             self.SetBool("down" , false);
        }
        if(up_zero){
            self.SetBool("up" , false);
             self.SetBool("zero" , true);
             self.SetBool("down" , false);
        }
        // The game stays in InAnim for the whole 11 seconds, whatever the animation length.
        yield return new WaitForSeconds(11);
        _GameManager.SetState(GameState.InGame);
    }
    public void go (){
        StartCoroutine("going");
    }

    void Start()
    {
        _GameManager = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
