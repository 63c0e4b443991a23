using UnityEngine;

public class Up_Right : MonoBehaviour
{
   public float SpeedR;
   public  float SpeedU;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       // Subtracting Vector3.left moves right. Subtracting up moves down by SpeedU per second.
       transform.position-=Vector3.left*SpeedR*Time.deltaTime;
       transform.position-=Vector3.up*SpeedU*Time.deltaTime;
    }
}
