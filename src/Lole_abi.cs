using UnityEngine;

public class Lole_abi : MonoBehaviour
{
    public GameObject red;
    public GameObject atash;
    public GameObject ab;
    public GameObject fire;
    public GameObject fire2;
    public GameObject bulding;
    public Transform loc;
    public int tedad;
    public bool ok;
    public Animator self;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Takes five shots; ok then latches the broken state so later shots are ignored.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!ok)
        {
            if (other.gameObject.tag == "Tir")
            {
                red.SetActive(false);
                red.SetActive(true);
                tedad++;
                Instantiate(fire, loc.position, Quaternion.identity);
                // The fifth shot spawns two fire effects, the per-hit one and fire2.
                if (tedad == 5)
                {
                    self.Play("loleha2");
                    Instantiate(fire2, loc.position, Quaternion.identity);
                    atash.SetActive(false);
                    ab.SetActive(true);
                    ok = true;
                    bulding.SetActive(true);
                }
            }
        }
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
