using UnityEngine;

public class Scoore : MonoBehaviour
{
public GameObject Room_box;
    // Start is called before the first frame update
    void Start()
    {
        
    }

 public void backing(){
    Room_box.SetActive(true);
 }
    /// <summary>
    /// Opens the given address with the platform's default handler.
    /// </summary>
    public void OpenUrl(string Url){
        Application.OpenURL(Url);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
