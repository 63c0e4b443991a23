/*
 * When an object tagged Player enters the trigger, spawns three effect prefabs at Loc and destroys
 * Self after 0.01 seconds; Self may be a different object from the one this script is on.
 */
using UnityEngine;

public class Hidden_Cov : MonoBehaviour
{
    public GameObject Atash;
    public GameObject Fire_pack;
    public GameObject explor;
    public GameObject Self;
    public Transform Loc;
    // Use this for initialization
    void Start()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Instantiate(explor, Loc.position, Quaternion.identity);
            Instantiate(Fire_pack, Loc.position, Quaternion.identity);
            Instantiate(Atash, Loc.position, Quaternion.identity);
            Destroy(Self, 0.01f);

        }

    }
    // Update is called once per frame
    void Update()
    {

    }
}
