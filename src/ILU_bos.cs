/*
 * Drives a boss. Raftar picks one of seven random attacks: it spawns Killer or nano_pack at the
 * loc points or pulses animator flags, waits, then restarts itself. Bos_life is lowered from
 * outside; Abelisc takes 100 per charge. Update watches for the exact values 400, 299, 198 and 97.
 * At each, it lowers life by one, flashes red_blod and hides the next blod object; the first stage
 * also starts firee. Once blod4 is inactive, Done is shown. The rast and chap flags come from
 * trigger scripts; here they are kept exclusive and copied to the animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ILU_bos : MonoBehaviour {

    public GameObject Atash_rast;
    public GameObject Atash_chap;
    public GameObject nano_pack;
    public GameObject Killer;
    public GameObject Done;
    public Transform loc1;
    public Transform loc2;
    public Transform loc3;
    public Transform loc4;
    public Animator self;
    /// <summary>
    /// Stages fire only on exact values. For example, a life of 500 lowered in steps of 100 reaches
    /// 400; the stage drops it to 399. The next hit gives 299 and its stage 298, then 198 and 197,
    /// then 97. Every stage is reached this way, but other step sizes can skip stages.
    /// </summary>
    public float Bos_life;
    public bool rast;
    public bool chap;
    public int Random_Raftar;
    public GameObject blod1;
    public GameObject blod2;
    public GameObject blod3;
    public GameObject blod4;
    public GameObject red_blod;



	void Start ()
    {
        StartCoroutine("Raftar");
		
	}


    /// <summary>
    /// Each case restarts Raftar at its end, so only one attack loop runs; firee restarts it.
    /// </summary>
    public IEnumerator Raftar()
    {
        // With int arguments the upper bound is excluded, so the result is 1 to 7, one for each
        // case.
        Random_Raftar = Random.Range(1, 8);

        switch (Random_Raftar)
        {
            case 1:
                // The flag is held true for one second and then cleared, so it acts as a short
                // pulse rather than a lasting state.
                self.SetBool("Bomb", true);
                yield return new WaitForSeconds(1);
                self.SetBool("Bomb", false);
                yield return new WaitForSeconds(9);
                // A full cycle lasts 10, 10, 8, 16, 10, 7 or 11 seconds for cases 1 to 7 in turn.
                StartCoroutine("Raftar");
                break;

            case 2:
                Instantiate(Killer, loc3.position, Quaternion.identity);
                Instantiate(Killer, loc4.position, Quaternion.identity);
                yield return new WaitForSeconds(10);
                StartCoroutine("Raftar");
                break;
            case 3:
                Instantiate(Killer, loc2.position, Quaternion.identity);
                yield return new WaitForSeconds(8);
                StartCoroutine("Raftar");
                break;
            case 4:
                Instantiate(Killer, loc3.position, Quaternion.identity);
                Instantiate(Killer, loc4.position, Quaternion.identity);
                self.SetBool("Bomb2", true);
                yield return new WaitForSeconds(1);
                self.SetBool("Bomb2", false);
                yield return new WaitForSeconds(15);
                StartCoroutine("Raftar");
                break;
            case 5:
                Instantiate(Killer, loc1.position, Quaternion.identity);
                Instantiate(Killer, loc2.position, Quaternion.identity);
                yield return new WaitForSeconds(10);
                StartCoroutine("Raftar");
                break;
            case 6:
                Instantiate(Killer, loc3.position, Quaternion.identity);
                Instantiate(Killer, loc4.position, Quaternion.identity);
                yield return new WaitForSeconds(7);
                StartCoroutine("Raftar");
                break;
            case 7:
                Instantiate(nano_pack, loc2.position, Quaternion.identity);
                self.SetBool("lizer", true);
                yield return new WaitForSeconds(1);
                self.SetBool("lizer", false);
                yield return new WaitForSeconds(10);
                StartCoroutine("Raftar");
                break;

        }
    }
    /// <summary>
    /// Fire phase: clears the animator flag, then after 4 seconds in all lights the flame on the
    /// boss's current side and restarts Raftar.
    /// </summary>
    public IEnumerator firee()
    {
        yield return new WaitForSeconds(2);
        self.SetBool("fire", false);
        yield return new WaitForSeconds(2);
        // If neither side flag is set, neither flame changes.
        if (rast)
        {
            Atash_rast.SetActive(true);
            Atash_chap.SetActive(false);
        }
        if (chap)
        {
            Atash_chap.SetActive(true);
            Atash_rast.SetActive(false);
        }
        // The running loop is stopped first, so one attack loop goes on.
        StopCoroutine("Raftar");
        StartCoroutine("Raftar");
    }

    void Update ()
    {
        // Checked every frame, so Done is re-activated each frame once the last stage has hidden
        // blod4.
        if(!blod4.activeSelf)
        {
            Done.SetActive(true);
        }
		// Each stage lowers life by one so the same value does not match again on the next frame;
		// without that step, firee would restart every frame.
		if(Bos_life == 400)
        {
            StartCoroutine("firee");
            Bos_life--;
            red_blod.SetActive(false);
            red_blod.SetActive(true);
            blod1.SetActive(false);
            
        }
        if (Bos_life == 299)
        {  
            Bos_life--;
            red_blod.SetActive(false);
            red_blod.SetActive(true);
            blod2.SetActive(false);
        }
        if (Bos_life == 198)
        {
            Bos_life--;
            red_blod.SetActive(false);
            red_blod.SetActive(true);
            blod3.SetActive(false);
        }
        if (Bos_life == 97)
        {
            Bos_life--;
            red_blod.SetActive(false);
            red_blod.SetActive(true);
            blod4.SetActive(false);
        }
        // If both flags are true, rast wins: this branch clears chap, so the chap branch below is
        // skipped.
        if(rast)
        {
            chap = false;
            self.SetBool("rast",true);
            self.SetBool("chap", false);

        }
        if(chap)
        {
            rast = false;
            self.SetBool("chap", true);
            self.SetBool("rast", false);
        }
	}
}
