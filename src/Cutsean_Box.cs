/*
 * Runs a one-shot cutscene when the player enters the trigger. Unless Nabod is set, it first stops
 * the player's walk animations and direction flags. It then sets InCutsean, swaps CanV, Dorbin and
 * Player for their fake versions, shows All and plays state 1. Cnama restores everything after
 * Time seconds, sets InGame and destroys this object. With Skip set, Update counts clicks, and the
 * click that finds addd at 1 does the same restore early. From the default of 0, that is the
 * second click.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Cutsean_Box : MonoBehaviour
{
    public int addd;
     public bool Toching;
    public bool Skip;
    public bool Nabod;
    public bool more;
    public bool delet;
    public bool Remove;
    public float Time;
    public GameObject Dorbin;
    public GameObject Dorbin_Fake;
    public GameObject CanV;
    public GameObject CanV_Fake;
    public GameObject Player;
    public GameObject All;
    public GameObject moring;
    public GameObject deleting;
    public GameObject removing;
    public GameObject removing2;
    public Animator self;
    public Animator bazikon;
    private GameManager _GameManager;
    private Player _player;
    // Start is called before the first frame update
    void Start()
    {
     _GameManager = FindObjectOfType<GameManager>();
        _player = FindObjectOfType<Player>();
    }

 
    void OnTriggerEnter2D(Collider2D other){
        if(other.tag=="Player"){
            Toching = true;
            if(!Nabod)
            {
                  bazikon.SetBool("run",false);
                         bazikon.SetBool("walk",false);
                         bazikon.SetBool("Sitwalk",false);
                        _player.Righter=false;
                        _player.Lefter=false;
            }
           
            _GameManager.SetState(GameState.InCutsean);
            if(delet){
            deleting.SetActive(false);
            }
       if(more){
       moring.SetActive(true);
   }
            CanV.SetActive(false);
    CanV_Fake.SetActive(true);
    Dorbin.SetActive(false);
    Dorbin_Fake.SetActive(true);
    Player.SetActive(false);
    All.SetActive(true);
    self.Play("1");
    StartCoroutine("Cnama");

 }
 }
    public IEnumerator Cnama(){
        
        // Remove hides both removing objects for the length of the scene. Both the timed end and
        // the skip path turn them back on.
        if(Remove){
            removing.SetActive(false);
        removing2.SetActive(false);
        }
       
        // Time here is this class's float field, which hides UnityEngine.Time; the wait counts
        // scaled seconds.
        yield return new WaitForSeconds(Time);  
         CanV.SetActive(true);
    CanV_Fake.SetActive(false);
    Dorbin.SetActive(true);
    Dorbin_Fake.SetActive(false);
    Player.SetActive(true);
    All.SetActive(false);
    if(delet){
    deleting.SetActive(false);
    }
    if(Remove){
        removing.SetActive(true);
        removing2.SetActive(true);
    }
       
               _GameManager.SetState(GameState.InGame);
               Toching = false;
                // Destroying the box means the trigger can start this cutscene only once.
                Destroy(this.gameObject);
     
    }
    void Update()
    {
        if(Input.GetMouseButtonDown(0)){
        if(Toching){
            if(Skip){
                if(addd==1){
    CanV.SetActive(true);
    CanV_Fake.SetActive(false);
    Dorbin.SetActive(true);
    Dorbin_Fake.SetActive(false);
    Player.SetActive(true);
    All.SetActive(false);
    if(delet){
    deleting.SetActive(false);
    }
    if(Remove){
        removing.SetActive(true);
        removing2.SetActive(true);
    }
       
               _GameManager.SetState(GameState.InGame);
               Toching = false;
                // Destroying the object also stops the pending Cnama coroutine, so the restore is
                // not repeated when the timer ends.
                Destroy(this.gameObject);
     
               }
               else
               addd++;
            }
        }
    }
    }
}
