/*
 * Runs a factory that spawns a product when Creat is set, which Factori_btm does. Tedad chooses
 * the product: 1 gives Box, 2 gives Fire, and Fiyoz_Feshari flips it at level 2. Update starts
 * khalgh for each request, shows green or red from Bargh, shows the icon for the current product
 * and wraps any Tedad above 2 back to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Karkhane : MonoBehaviour
{
    public GameObject Box, Fire, Box_icon, Fire_icon, Sabz, Red;
    public int Tedad;
    public Transform Loc;
    public GameObject Toch_btn, Shot_btn;
    public bool Bargh, Creat;
    public Animator player, lole;
    void Start()
    {
        Tedad = 1;
    }
    public IEnumerator khalgh()
    {
        // Tedad is read once, before the wait, so a change during the 0.5 seconds does not change
        // the product. Any other value spawns nothing.
        if (Tedad == 1)
            {
                lole.Play("Lole");
                yield return new WaitForSeconds(0.5f);
                Instantiate(Box, Loc.position, Quaternion.identity);
                Creat = false;
            }
            else if(Tedad == 2)
        {
                lole.Play("Lole");
                yield return new WaitForSeconds(0.5f);
            Instantiate(Fire, Loc.position, Quaternion.identity);
            Creat = false;
            }
    }
    // Update is called once per frame
    void Update()
    {
        if(Creat){
            // Creat is cleared before the coroutine starts, so one request gives one khalgh.
            Creat = false;
            StartCoroutine("khalgh");
       }
         if(Bargh){
           Sabz.SetActive(true);
           Red.SetActive(false);
       }else{
           Sabz.SetActive(false);
           Red.SetActive(true);
       }
        
        if(Tedad == 1){
          Box_icon.SetActive(true);
          Fire_icon.SetActive(false);
        }
        if(Tedad == 2){
          Box_icon.SetActive(false);
          Fire_icon.SetActive(true);
        }
        // The icon checks run before this wrap. A Tedad of 3 leaves the icons unchanged for that
        // frame and becomes 1 by the next.
        if(Tedad > 2){
            Tedad = 1;
        }
    }

}
