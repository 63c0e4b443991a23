/*
 * Reacts when an "NPC"-tagged collider enters this trigger. It sets tekon on the Camera_Car and
 * spawns enfejar at Loc. It then removes life from the Life_Line: 2 when mini is set, 5 otherwise.
 */
using UnityEngine;

public class Body_mashin : MonoBehaviour {

    public bool mini;
    Life_Line _life_line;
    public GameObject die_effect;
    public GameObject atash;
    public GameObject enfejar;
    Camera_Car _camera;
    public Transform Loc;

  
	void Start ()
    {
        _life_line = FindObjectOfType<Life_Line>();
        _camera = FindObjectOfType<Camera_Car>();
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "NPC")
        {
            _camera.tekon = true;
            Instantiate(enfejar, Loc.position, Quaternion.identity);
            if (mini)
            {
                _life_line.Life -= 2;
            }
            else
            {
                _life_line.Life -= 5;
            }
        }
    }


	
	
	void Update ()
    {
		
	}
}
