/*
 * Reacts to a saved Point value of 1 at start by swapping G_false for G_true and pulling this
 * object onto Target. act sets Action and clears it after 0.1 s. While Action is set, Update
 * starts act again and moves the object. point mirrors the saved value every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CheakPoints : MonoBehaviour
{
    public int point;
    public bool Action;
    public GameObject G_false;
    public GameObject G_true;
    public Transform Target;
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("Point",0)==1){
            StartCoroutine("act");
        }
      
    }

    public IEnumerator act(){
          G_false.SetActive(false);
            G_true.SetActive(true);
            Action=true;
        yield return new WaitForSeconds(0.1f);
        Action=false;
    }

    // Update is called once per frame
    void Update()
    {
         if(Action){
             StartCoroutine("act");
         }
        point=PlayerPrefs.GetInt("Point");
          if(Action){
         // Mathf.Lerp clamps t to 1, so a factor of 10 places x and y exactly on Target while z is
         // kept.
         transform.position=new Vector3(Mathf.Lerp(transform.position.x,Target.position.x,10),
        Mathf.Lerp(transform.position.y,Target.position.y,10),transform.position.z);
        }
    }
}
