/*
 * Runs a gas zone that hurts the player while no mask is worn. The trigger callbacks set Inter
 * while the player is inside without the mask from Cavans_Cods. Update starts a one-second damage
 * tick, Gaz, whenever none is pending. Each tick takes 10 life and spawns a hit sound. Update also
 * counts up Timer and ends the game once it passes 35. Leaving the zone or putting on the mask
 * clears Inter, which resets both Timer and the tick count Dead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class Gaz_Sabz : MonoBehaviour
{
    public GameObject sedahit;
    public Transform Loc;
    public int Dead;
    public float Timer;
    Life_Line _Life_Line;
    Cavans_Cods _canvans;
    /// <summary>
    /// Again lets only one Gaz run at a time. It is cleared when a tick starts and set again after
    /// the damage, which allows about one tick per second.
    /// </summary>
    public bool Inter, Again;
    public Animator Self;
    Player _Player;
    GameManager _GameManager;
    void Start()
    {
       _GameManager = FindObjectOfType<GameManager>();
        Again = true;
        _Life_Line = FindObjectOfType<Life_Line>();
        _canvans = FindObjectOfType<Cavans_Cods>();
        _Player = FindObjectOfType<Player>();
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Inter = true;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Inter = false;
        }
    }
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Inter = !_canvans.Mask_Is_On;
        }
    }
    public IEnumerator Gaz()
    {
        // Dead counts started ticks. At 13, Update sets Life to 0.
        Dead++;
        Again = false;
        yield return new WaitForSeconds(1);
        _Life_Line.Life -= 10;
        // ooh is set to 2 on the Player found in Start with every damage tick.
        _Player.ooh = 2;
        Instantiate(sedahit, Loc.position, Quaternion.identity);
        Again = true;
    }
    void Update()
    {
        if (Dead == 13)
        {
            _Life_Line.Life = 0;
            Dead = 0;
        }
        if(Inter){
            // This grows 6 a second, so 35 is passed after about 5.9 s whatever the frame rate.
            Timer += 6f * Time.deltaTime;
        }
        if(!Inter){
            Timer = 0;
        }
        if(Timer > 35f){
            Inter = false;
            // Clearing Inter here means the next Update resets Timer to 0.
            _GameManager.SetState(GameState.GameOver);
        }
        // The mask clears Inter every frame. Staying in the zone sets it while the mask is off, so
        // damage resumes once it comes off.
        if (_canvans.Mask_Is_On)
        {
            Self.SetBool("gaz_on", false);
            Inter = false;            
        }
        if (!_canvans.Mask_Is_On)
        {
            Self.SetBool("gaz_on", true);
        }
        if (Inter == true &&
        Again == true)
        {
            StartCoroutine("Gaz");
        }
        if (Inter == false)
        {
            Dead = 0;
        }
    }
}
