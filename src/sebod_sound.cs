using UnityEngine;

public class sebod_sound : MonoBehaviour
{
    public Animator Self;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Plays "3D-2" when the player enters and "3D" when the player leaves.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag=="Player"){
            Self.Play("3D-2");
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
       if(other.gameObject.tag=="Player"){
            Self.Play("3D");
        } 
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
