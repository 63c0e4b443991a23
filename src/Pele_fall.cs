using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pele_fall : MonoBehaviour
{
    public Animator self;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// After 2s the fall flag is on for 1 second; the last 3s wait has no effect.
    /// </summary>
    public IEnumerator Boxing()
    {
        yield return new WaitForSeconds(2);
        self.SetBool("fall", true);
        yield return new WaitForSeconds(1);
        self.SetBool("fall", false);
        yield return new WaitForSeconds(3);

    }


    /// <summary>
    /// Each Player entry starts another sequence; overlapping ones can turn the flag off early.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {

        if(other.tag == "Player")
        {
            StartCoroutine("Boxing");
        }
    }
}
