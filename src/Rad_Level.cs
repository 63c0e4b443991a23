/*
 * Hides itself at start once the saved Save value is above S_namber; for example, S_namber 3 with
 * Save 4 hides it. Raad adds one to Save and hides itself only when Buy is above 0, and otherwise
 * shows eroor.
 */
using UnityEngine;

public class Rad_Level : MonoBehaviour
{
    public int S_namber;
    public GameObject self;
    public GameObject seda;
    public GameObject eroor;
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("Save",0)>S_namber){
        self.SetActive(false);
        }
    }

    public void Raad(){
        if(PlayerPrefs.GetInt("Buy",0)>0){
            // Turning seda off and then on again calls its OnEnable again, even if it was already
            // active.
            seda.SetActive(false);
            seda.SetActive(true);
            PlayerPrefs.SetInt("Save",PlayerPrefs.GetInt("Save",0)+1);
            self.SetActive(false);
        }
        else
        {
            eroor.SetActive(false);
            eroor.SetActive(true);
        }
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
