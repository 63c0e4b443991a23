using UnityEngine;

public class Save_Point : MonoBehaviour
{
 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="Player"){
            // Marks the checkpoint as reached. CheakPoints reads this on the next load.
            PlayerPrefs.SetInt("Point",1);
        }
    }
    void Update()
    {
        
    }
}
