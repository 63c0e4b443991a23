using UnityEngine;

public class Magas_dead : MonoBehaviour
{

    public GameObject atash;
    public Transform loc;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        // Only a collider tagged "1" destroys this object, leaving a fire effect at loc.
        if(other.gameObject.tag == "1")
        {
            Instantiate(atash, loc.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }




        // Update is called once per frame
        void Update()
    {
        
    }
}
