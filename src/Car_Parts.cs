/*
 * Plays the car's assembly animations one part at a time. Each time faal is set by a pickup,
 * Update plays the next part clip, clears faal and advances tedad, so three pickups play part1,
 * part2 and part3 and then activate Roming.
 */
using UnityEngine;

public class Car_Parts : MonoBehaviour
{
    public int tedad;
    public Animator parts;
    public bool faal;
    public GameObject Roming;
    // Start is called before the first frame update
    void Start()
    {
        tedad = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (faal)
        {
            if (tedad == 0)
            {
                faal = false;
                parts.Play("part1");
                tedad = 1;
            }
            else if(tedad == 1)
            {
                faal = false;
                parts.Play("part2");
                tedad = 2;
            }
            else if (tedad == 2)
            {
                faal = false;
                parts.Play("part3");
                tedad = 3;
                Roming.SetActive(true);
            }
        }
    }
}
