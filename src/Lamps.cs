using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Lamps : MonoBehaviour
{
    public GameObject Noor;
    public GameObject saye;

   

    /// <summary>
    /// Stopping before starting restarts the 20 second timer on each entry, so the light stays on
    /// 20 s after the last entry.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag=="Player"){
            
            StopCoroutine("Off");
            Noor.SetActive(true);
            saye.SetActive(false);
            StartCoroutine("Off");
        }
    }

       public IEnumerator Off(){
        yield return new WaitForSeconds(20f);
        Noor.SetActive(false);
        saye.SetActive(true);
        
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
