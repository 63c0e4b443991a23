using UnityEngine;

public class up : MonoBehaviour
{
    public float Speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves down at Speed units per second.
        transform.position-=Vector3.up*Speed*Time.deltaTime;
    }
}
