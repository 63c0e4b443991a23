using UnityEngine;

public class Right : MonoBehaviour
{
    public float Speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Subtracting Vector3.left moves right at Speed units per second.
        transform.position-=Vector3.left*Speed*Time.deltaTime;
    }
}
