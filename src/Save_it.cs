/*
 * A checkpoint: when the Player enters its trigger and the stored "Save" value is below megdar, it
 * raises Save to megdar and re-shows sambol.
 */
using UnityEngine;

public class Save_it : MonoBehaviour
{
    public bool Nist;
    public GameObject sambol;
    
    public int megdar;
    public GameObject cutbox;
    public GameObject cut2;
    // Use this for initialization
    void Start()
    {
        Nist = true;
        if(PlayerPrefs.GetInt("Save") < megdar & !Nist)
        {
            cutbox.SetActive(true);
            cut2.SetActive(true);
        }
        else if (!Nist)
        {
            cutbox.SetActive(false);
            cut2.SetActive(false);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag== "Player" )
        {
            // Only raises progress, so touching an earlier checkpoint later never lowers Save; the
            // off-on toggle restarts sambol.
            if(PlayerPrefs.GetInt("Save") < megdar)
            {
                sambol.SetActive(false);
                sambol.SetActive(true);
                PlayerPrefs.SetInt("Save", megdar);

            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
