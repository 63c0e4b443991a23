/*
 * Shows one of five outfit objects and decides again every frame from saved preferences. With
 * Testing on, the Lebas_test preference is first turned into addi, and addi picks the object. With
 * Testing off, the Lebas preference picks it directly. Sitings writes both keys, Lebas_test from
 * Lebas1 to Lebas5 and Lebas from Choze_L1 to Choze_L5, so a change there shows on the next frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Lebas : MonoBehaviour
{
    public GameObject L_Asli;
    public GameObject L_Mogavemat;
    public GameObject L_313;
    public GameObject L_Dr;
    public GameObject L_Khaz;
    public bool Testing;
    /// <summary>
    /// Outfit index used only in Testing mode: 1 is L_Asli, 2 L_Mogavemat, 3 L_313, 4 L_Dr and 5
    /// L_Khaz; any other value leaves the objects as they are.
    /// </summary>
    public int addi;
    // Start is called before the first frame update
    void Start()
    {
        addi = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // When turned into addi, Lebas_test 3 gives addi 4 (L_Dr) and Lebas_test 4 gives addi 3
        // (L_313). A stored value outside 0 to 5 keeps the previous addi.
        if(PlayerPrefs.GetInt("Lebas_test") == 1)
        {
        addi = 1;
        }
        if(PlayerPrefs.GetInt("Lebas_test") == 2)
        {
        addi = 2;
        }
        if(PlayerPrefs.GetInt("Lebas_test") == 4)
        {
        addi = 3;
        }
        if(PlayerPrefs.GetInt("Lebas_test") == 3)
        {
        addi = 4;
        }
        if(PlayerPrefs.GetInt("Lebas_test") == 5)
        {
       addi = 5;
        }
        // PlayerPrefs returns 0 for a missing key, so addi becomes 0 and the Testing branch below
        // changes nothing.
        if(PlayerPrefs.GetInt("Lebas_test") == 0)
        {
       addi = 0;
        }
        if(Testing)
            {
            if(addi == 1)
            {
                L_Asli.SetActive(true);
                L_Mogavemat.SetActive(false);
                L_313.SetActive(false);
                L_Dr.SetActive(false);
                 L_Khaz.SetActive(false);
            }

            if(addi == 2)
            {
                L_Asli.SetActive(false);
                L_Mogavemat.SetActive(true);
                L_313.SetActive(false);
                L_Dr.SetActive(false);
                L_Khaz.SetActive(false);
            }
           
            if(addi == 3)
            {
                L_Asli.SetActive(false);
                L_Mogavemat.SetActive(false);
                L_313.SetActive(true);
                L_Dr.SetActive(false);
                L_Khaz.SetActive(false);
            }
            if(addi == 4)
            {
                L_Asli.SetActive(false);
                L_Mogavemat.SetActive(false);
                L_313.SetActive(false);
                L_Dr.SetActive(true);
                L_Khaz.SetActive(false);
            }
            if(addi == 5)
            {
                L_Asli.SetActive(false);
                L_Mogavemat.SetActive(false);
                L_313.SetActive(false);
                L_Dr.SetActive(false);
                L_Khaz.SetActive(true);
            }
        }

            if(!Testing)
        {
        // Both 0, the value of a missing key, and 1 show L_Asli here; 4 shows L_313 and 3 shows
        // L_Dr, the same objects the Lebas_test mapping picks.
        if(PlayerPrefs.GetInt("Lebas") == 0)
        {
            L_Asli.SetActive(true);
            L_Mogavemat.SetActive(false);
            L_313.SetActive(false);
            L_Dr.SetActive(false);
            L_Khaz.SetActive(false);
        } 
        if(PlayerPrefs.GetInt("Lebas") == 1)
        {
            L_Asli.SetActive(true);
            L_Mogavemat.SetActive(false);
            L_313.SetActive(false);
            L_Dr.SetActive(false);
            L_Khaz.SetActive(false);
        } 

        if(PlayerPrefs.GetInt("Lebas") == 2)
        {
            L_Asli.SetActive(false);
            L_Mogavemat.SetActive(true);
            L_313.SetActive(false);
            L_Dr.SetActive(false);
            L_Khaz.SetActive(false);
        } 

        if(PlayerPrefs.GetInt("Lebas") == 4)
        {
            L_Asli.SetActive(false);
            L_Mogavemat.SetActive(false);
            L_313.SetActive(true);
            L_Dr.SetActive(false);
            L_Khaz.SetActive(false);
            
        } 
        if(PlayerPrefs.GetInt("Lebas") == 3)
        {
            L_Asli.SetActive(false);
            L_Mogavemat.SetActive(false);
            L_313.SetActive(false);
            L_Dr.SetActive(true);
            L_Khaz.SetActive(false);
        } 
                if(PlayerPrefs.GetInt("Lebas") == 5)
        {
            L_Asli.SetActive(false);
            L_Mogavemat.SetActive(false);
            L_313.SetActive(false);
            L_Dr.SetActive(false);
            L_Khaz.SetActive(true);
        } 
        }
    }
}
