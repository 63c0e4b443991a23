using UnityEngine;

public class Gold_buy : MonoBehaviour
{
    public GameObject Gold;
    public GameObject Silver;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Buy 2 shows the gold badge and Buy 1 shows the silver one. Other values leave both
        // untouched.
        if(PlayerPrefs.GetInt("Buy",0)==2){
            Silver.SetActive(false);
            Gold.SetActive(true);
        }
          if(PlayerPrefs.GetInt("Buy",0)==1){
            Silver.SetActive(true);
            Gold.SetActive(false);
        }
    }
}
