using UnityEngine;

public class jet_pack : MonoBehaviour
{
    public GameObject jet_Player;
    private Player _Player;
    // Start is called before the first frame update
    void Start()
    {
        _Player = FindObjectOfType<Player>();
    }

    /// <summary>
    /// Gives the player the rocket flag, shows the jetpack on the player, and removes this pickup.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other){
        if(other.tag=="Player"){
            _Player.Rocet=true;
            jet_Player.SetActive(true);
            Destroy(this.gameObject);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
