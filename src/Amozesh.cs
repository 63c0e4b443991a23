/*
 * Shows a tutorial overlay two seconds after start: Learn freezes time, hides both buttons and
 * shows Amoz. Once skip is set, Update counts left clicks, and the second click restores the
 * buttons, hides Amoz and resumes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Amozesh : MonoBehaviour
{
    public int addd;
    public bool skip;
    public GameObject Btn_grafic;
    public GameObject btn_butum;
    public GameObject Amoz;
 
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("Learn"); 
    }
 
    public IEnumerator Learn(){
        // WaitForSeconds counts scaled time, so this wait has to finish before timeScale is set to
        // 0.
        yield return new WaitForSeconds(2);
        skip=true;
             Time.timeScale=0;
         btn_butum.SetActive(false);
         Btn_grafic.SetActive(false);
            Amoz.SetActive(true);
    } 
    // Update is called once per frame
    void Update()
    {
        if(skip){
        if(Input.GetMouseButtonDown(0)){
            addd++;
           
                // addd keeps counting past 2, so the restore runs only once.
                if(addd==2){
                    btn_butum.SetActive(true);
                    Btn_grafic.SetActive(true);
                    Amoz.SetActive(false);
                     Time.timeScale=1;
                }
            }
        }
    }
}
