using UnityEngine;

public class Boog_train : MonoBehaviour
{
public GameObject Seda;
public Transform loc;
public int addd;
  void Start()
    {
        
    }
 
    void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="Player"){
            addd++;
        }
    }
    // Update is called once per frame
    void Update()
    {
        
        // Each player entry bumps addd. In the same frame one Seda is spawned at loc and addd is
        // reset to 0.
        if(addd>=1){
            Instantiate(Seda,loc.position,Quaternion.identity);
            addd=0;
        }
    }
}
