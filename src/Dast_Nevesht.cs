/*
 * Shows Stric as a paused popup when the player enters the trigger: time is frozen and the state
 * set to InCutsean. The second left click after entry resumes time, sets InGame, hides Stric and
 * destroys this object.
 */
using UnityEngine;

public class Dast_Nevesht : MonoBehaviour
{
    public GameObject Stric;
    private GameManager _GameManager;
    public int addd;
    public bool Skip;
    // Start is called before the first frame update
    void Start()
    {
        addd=0;
        _GameManager = FindObjectOfType<GameManager>();
    }

    void OnTriggerEnter2D(Collider2D other){
        if(other.tag=="Player"){
            Skip=true;
            _GameManager.SetState(GameState.InCutsean);
            Stric.SetActive(true);
            // Update keeps running with timeScale at 0, so clicks are still counted while the game
            // is frozen.
            Time.timeScale=0;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0)){
            if(Skip){
            addd++;
            if(addd==2){
            Time.timeScale=1;
            _GameManager.SetState(GameState.InGame);
            Stric.SetActive(false);
            Destroy(this.gameObject);
            }
            
        }
        }
    }
}
