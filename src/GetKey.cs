/*
 * Holds the key, lamp and key-icon objects that other scripts reach. card and card2 show the first
 * or second key icon and set KeyFaal.
 */
using UnityEngine;

public class GetKey : MonoBehaviour
{
    public GameObject Key1;
    public GameObject Cherag;
    public GameObject Key2;
    public GameObject ImgKey1;
    public GameObject ImgKey2;
    public bool KeyFaal;
    public void card(){
        ImgKey1.SetActive(true);
        KeyFaal=true;
    }

     public void card2(){
        ImgKey2.SetActive(true);
        KeyFaal=true;
     }  
}
