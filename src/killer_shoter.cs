/*
 * Fires one bullet every fourth frame from shoter_loc. It picks bullet_1 or bullet_2 from a Rast
 * flag, read from Hoosh_masnolie2, or from Game_Play_ostad when gameplay is set.
 */
using UnityEngine;

public class killer_shoter : MonoBehaviour
{
    public Transform shoter_loc;
    public GameObject bullet_1;
    public GameObject bullet_2;
    public Hoosh_masnolie2 _hoosh;
    public Game_Play_ostad _gaming;
    public int add;
    public bool gameplay;
    // Start is called before the first frame update
    void Start()
    {
        // Only the source matching gameplay is looked up, so the other reference keeps whatever
        // the inspector assigned.
        if (!gameplay)
        {
            _hoosh = FindObjectOfType<Hoosh_masnolie2>();
        }
        else
        {
            _gaming = FindObjectOfType<Game_Play_ostad>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The fire rate follows the frame rate: at 60 frames per second this gives 15 shots per
        // second.
        add++;
        if (add == 4)
        {
            add = 0;
            if (!gameplay)
            {
                if (_hoosh.Rast)
                {
                    Instantiate(bullet_1, shoter_loc.position, Quaternion.identity);
                }
                else if (!_hoosh.Rast)
                {
                    Instantiate(bullet_2, shoter_loc.position, Quaternion.identity);
                }
            }
            else
            {
                if (_gaming.Rast)
                {
                    Instantiate(bullet_1, shoter_loc.position, Quaternion.identity);
                }
                else if (!_gaming.Rast)
                {
                    Instantiate(bullet_2, shoter_loc.position, Quaternion.identity);
                }
            }
        }
        
    }
    
}
