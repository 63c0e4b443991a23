using UnityEngine;

public class Nabod_kon : MonoBehaviour
{
    public GameObject Hadaf;
    // Start is called before the first frame update
    void Start()
    {
        // Destroys the target object as soon as this component starts.
        Destroy(Hadaf.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
