using UnityEngine;

public class Easy_Hard : MonoBehaviour
{
    public GameObject self;
    // Start is called before the first frame update
    void Start()
    {
        // Hides the object when Hardnes is unset, 0 or 2, so it stays visible for any other value.
        if(PlayerPrefs.GetInt("Hardnes",0)==0){
            self.SetActive(false);
        }
         if(PlayerPrefs.GetInt("Hardnes")==2){
            self.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
