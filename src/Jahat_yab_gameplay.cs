/*
 * Toggles the Game_Play_ostad's Rast flag each time a "Player" collider enters this trigger, so an
 * even number of entries leaves it as it was.
 */
using UnityEngine;

public class Jahat_yab_gameplay : MonoBehaviour {

    Game_Play_ostad _game;

	void Start ()
    {
        _game = FindObjectOfType<Game_Play_ostad>();
	}
	
	void Update ()
    {
		
	}

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "Player")
        {
            if(_game.Rast)
            {
                _game.Rast = false;
            }
            else
            {
                _game.Rast = true;
            }
        }

    }
}
