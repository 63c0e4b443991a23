using UnityEngine;

public class ghar : MonoBehaviour
{
   
    public Animator Self;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Plays "ghaar" when the player enters and "ghaar2" when the player leaves.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other){
        if(other.tag=="Player"){
            Self.Play("ghaar");
        }
    }
       void OnTriggerExit2D(Collider2D other){
        if(other.tag=="Player"){
            Self.Play("ghaar2");
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
