using UnityEngine;

public class Cheak_Buy : MonoBehaviour
{
    public GameObject Go_buy;

    
 
  
  
      void OnTriggerEnter2D(Collider2D other){
        if(other.tag=="Player"){
           
          // Both checks pass only when Buy is 0 or negative, and either one shows the purchase
          // prompt.
          if(PlayerPrefs.GetInt("Buy",0)<1){
          Go_buy.SetActive(true);
        }
         if(PlayerPrefs.GetInt("Buy",0)==0){
          Go_buy.SetActive(true);
        }
    }
    }
        // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
