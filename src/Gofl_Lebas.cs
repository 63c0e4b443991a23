/*
 * Each frame, hides Gofl once the saved Lebas_Dar value reaches addd and shows it below that; when
 * Tiking is set, Tik is shown only while the saved Lebas value equals addd.
 */
using UnityEngine;

public class Gofl_Lebas : MonoBehaviour
{
    public bool Tiking;
    public int addd;
    public GameObject Gofl;
    public GameObject Tik;
    void Start()
    {
    }

    void Update()
    {
        if(PlayerPrefs.GetInt("Lebas_Dar") >= addd)
        {
            Gofl.SetActive(false);
        }
        else
        {
            Gofl.SetActive(true);
        }
        if (Tiking)
        {
            if (PlayerPrefs.GetInt("Lebas") == addd)
            {
                Tik.SetActive(true);
            }
            else
            {
                Tik.SetActive(false);
            }
        }
    }
}
