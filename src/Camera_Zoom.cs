/*
 * While the player is inside this trigger, sets Lenz on the scene's Camera_Manager. Zoom_out zones
 * write 3 on entry and 4 on exit; Zoom_in zones write 1 on entry and 2 on exit.
 */
using UnityEngine;

public class Camera_Zoom : MonoBehaviour
{
    private Camera_Manager _Camera;
    public bool Zoom_in;
    public bool Zoom_out;
    // Start is called before the first frame update
    void Start()
    {
        _Camera = FindObjectOfType<Camera_Manager>();
    }
    void OnTriggerEnter2D(Collider2D other){
        if(other.gameObject.tag=="Player"){
           if(Zoom_out){
                        _Camera.Lenz=3;
                    }
             // If both flags are set, Zoom_in writes last and wins, so entry gives 1 and exit
             // gives 2.
             if(Zoom_in){
                        _Camera.Lenz=1;
                    }
        }
    }
    void OnTriggerExit2D(Collider2D other){
        if(other.gameObject.tag=="Player"){
          if(Zoom_out){
                        _Camera.Lenz=4;
                    }
             if(Zoom_in){
                        _Camera.Lenz=2;
                    }
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
