using UnityEngine;

public class True_ghar : MonoBehaviour
{
    public GameObject Red;
    // Start is called before the first frame update
    void Start()
    {
        Red.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Reactivates Red on every frame it is found inactive.
        if(!Red.activeSelf){
        Red.SetActive(true);
        }
    }
}
