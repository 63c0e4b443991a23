using UnityEngine;

public class Point_Reset : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

     void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="Player"){
            // Clears the saved checkpoint flag so the next load starts without it. The trigger
            // fires once, then destroys itself.
            if(PlayerPrefs.GetInt("Point")==1){
            PlayerPrefs.SetInt("Point",0);
            }
            Destroy(this.gameObject);
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
