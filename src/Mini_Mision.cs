/*
 * Shows or hides Mini_mision as "Mision"-tagged colliders leave or enter this trigger. When the
 * Player enters, this object deactivates itself and, if Next is set, activates NextMision and
 * shows Mini_mision.
 */
using UnityEngine;

public class Mini_Mision : MonoBehaviour
{
    public GameObject Mini_mision;
    public bool Next;
    public GameObject NextMision;
    
    void Start () {
		
	}
	
	
	void Update () {
		
	}

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Mision")
        {
            Mini_mision.SetActive(true);        
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Mision")
        {

            Mini_mision.SetActive(false);
        }

        if (other.tag == "Player")
        {
            // Deactivating the object does not stop the rest of this method from running.
            gameObject.SetActive(false);
            if (Next)
            {
                NextMision.SetActive(true);
                Mini_mision.SetActive(true);
            }
        }
    }
}
