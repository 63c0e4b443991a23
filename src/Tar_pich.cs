/*
 * Counts hits by Tir-tagged colliders and spawns Atash on each one. The fifth hit plays tar_tan,
 * spawns Atash2 and starts cut, which after 1 s shows cutsean and, when ok is set, sets bool "1"
 * on tig.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tar_pich : MonoBehaviour
{

    public GameObject Atash;
    public GameObject Atash2;
    public GameObject cutsean;
    public Transform loc;
    public Animator self;
    public int tedad;
    public Animator tig;
    public bool ok;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "Tir")
        {
            tedad++;
            Instantiate(Atash, loc.position, Quaternion.identity);
            // Later hits still spawn Atash but skip this block, since the count equals 5 only
            // once.
            if(tedad == 5)
            {
                self.Play("tar_tan");
                Instantiate(Atash2, loc.position, Quaternion.identity);
                StartCoroutine("cut");
            }
        }

    }


    public IEnumerator cut()
    {
        yield return new WaitForSeconds(1);
        cutsean.SetActive(true);
        if (ok)
        {
            tig.SetBool("1", true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
