/*
 * Handles an enemy that either rams an NPC, which lowers the shared Life_Line and shakes the
 * Camera_Car, or is worn down by hits counted in tedad until that count reaches tedading. Both the
 * damage it deals and the hit count it gains depend on the Hardnes value read from PlayerPrefs on
 * each contact.
 */
using UnityEngine;

public class Enemy_mashin : MonoBehaviour
{
    public bool mini;
    public bool Max;
    private Life_Line _life_line;
    public GameObject die_effect;
    public GameObject atash;
    public GameObject enfejar;
    private Camera_Car _camera;
    public Transform Loc;
    public int tedad;
    public int tedading;
    // Start is called before the first frame update
    void Start()
    {
        _life_line = FindObjectOfType<Life_Line>();
        _camera = FindObjectOfType<Camera_Car>();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "NPC")
        {
            _camera.tekon = true;
            Instantiate(enfejar, Loc.position, Quaternion.identity);
            // Base damage is 2, 4 or 1 for mini and 4, 7 or 2 otherwise, at Hardnes 0, 1 or 2. Any
            // other Hardnes value deals none.
            if (mini)
            {
                if (PlayerPrefs.GetInt("Hardnes") == 0)
                {
                    _life_line.Life -= 2;
                }
                else if (PlayerPrefs.GetInt("Hardnes") == 1)
                {
                    _life_line.Life -= 4;
                }
                else if (PlayerPrefs.GetInt("Hardnes") == 2)
                {
                    _life_line.Life -= 1;
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("Hardnes") == 0)
                {
                    _life_line.Life -= 4;
                }
                else if (PlayerPrefs.GetInt("Hardnes") == 1)
                {
                    _life_line.Life -= 7;
                }
                else if (PlayerPrefs.GetInt("Hardnes") == 2)
                {
                    _life_line.Life -= 2;
                }

            }
            
            // Max adds to the base, so a non-mini Max enemy at Hardnes 1 removes 7 + 35 = 42 from
            // Life_Line.
            if (Max)
            {
                if (PlayerPrefs.GetInt("Hardnes") == 0)
                {
                    _life_line.Life -= 20;
                }
                else if (PlayerPrefs.GetInt("Hardnes") == 1)
                {
                    _life_line.Life -= 35;
                }
                else if (PlayerPrefs.GetInt("Hardnes") == 2)
                {
                    _life_line.Life -= 15;
                }
            }
            // After an NPC hit the enemy is removed whatever its tedad.
            Destroy(this.gameObject);
        }
        if (other.gameObject.tag == "Tirbar")
        {
            // With tedading 20, Tirbar hits take 5 at Hardnes 0 (4 each), 10 at Hardnes 1 (2 each)
            // and 4 at Hardnes 2 (6 each, reaching 24).
            if (PlayerPrefs.GetInt("Hardnes") == 0)
            {
                tedad += 4;
            }
            else if (PlayerPrefs.GetInt("Hardnes") == 1)
            {
                tedad += 2;
            }
            else if (PlayerPrefs.GetInt("Hardnes") == 2)
            {
                tedad += 6;
            }
            Instantiate(atash, Loc.position, Quaternion.identity);
        }
        if (other.gameObject.tag == "1")
        {
            tedad += 20;
            Instantiate(atash, Loc.position, Quaternion.identity);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // This check runs every frame, so a hit that pushes tedad to or past tedading is caught on
        // the next Update.
        if (tedad >= tedading)
        {
            Instantiate(die_effect, Loc.position, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
