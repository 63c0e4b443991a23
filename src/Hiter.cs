using UnityEngine;

public class Hiter : MonoBehaviour
{
   private Monster_Cov _Monster;
    // Start is called before the first frame update
    void Start()
    {
        _Monster = FindObjectOfType<Monster_Cov>();
    }

    /// <summary>
    /// Sets Hit on the single Monster_Cov found at start while the player is inside this trigger.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other){
        if(other.gameObject.tag=="Player"){
            _Monster.Hit=true;
        }
    }
    void OnTriggerExit2D(Collider2D other){
        if(other.gameObject.tag=="Player"){
            _Monster.Hit=false;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
