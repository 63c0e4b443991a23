using UnityEngine;

public class Jumping_btn : MonoBehaviour
{
    public GameObject Btn_jump;
    public GameObject  Stop;
    public GameObject Btn_ist;
    public GameObject Stop2;
    private Player _Player;
    // Start is called before the first frame update
    void Start()
    {
        _Player = FindObjectOfType<Player>();
        
    }
    /// <summary>
    /// Sets Player.In_siting while the "Player"-tagged collider is inside this trigger. _Player
    /// must have been found in Start.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
           
            _Player.In_siting = true;
        }
        

    }
    void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            _Player.In_siting = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
