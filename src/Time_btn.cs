/*
 * Quick-time event. After a 0.5 s flash of back_fake, it slows time and shows one of four random
 * buttons. btnss restores normal time, shows done and hides the buttons and self. If Timig instead
 * runs to its end, dead shows and scene Namelevel is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class Time_btn : MonoBehaviour
{
    public GameObject btn1;
    public GameObject btn2;
    public GameObject btn3;
    public GameObject btn4;
    public GameObject back_fake;
    public GameObject dead;
    public GameObject self;
    public GameObject done;
    public int Random_Raftar;
    public string Namelevel;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("Timig");
    }

    public IEnumerator Timig()
    {
        back_fake.SetActive(true);
        yield return new WaitForSeconds(0.5f);
        back_fake.SetActive(false);
        Time.timeScale = 0.2f;
        // Random.Range(1, 5) gives 1 to 4, one value per button.
        Random_Raftar = Random.Range(1, 5);

        switch (Random_Raftar)
        {
            case 1:
                btn1.SetActive(true);
                break;
            case 2:
                btn2.SetActive(true);
                break;
            case 3:
                btn3.SetActive(true);
                break;
            case 4:
                btn4.SetActive(true);
                break;
        }

        // WaitForSeconds uses scaled time: 0.3 s at scale 0.2 is 1.5 s of real time, and the 0.2 s
        // below at scale 0.1 is 2 s.
        yield return new WaitForSeconds(0.3f);
        Time.timeScale = 0.1f;
        btn1.SetActive(false);
        btn2.SetActive(false);
        btn3.SetActive(false);
        btn4.SetActive(false);
        dead.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        Time.timeScale = 1f;
        SceneManager.LoadScene(Namelevel);
    }

    public void btnss()
    {
        done.SetActive(true);
        Time.timeScale = 1f;
        btn1.SetActive(false);
        btn2.SetActive(false);
        btn3.SetActive(false);
        btn4.SetActive(false);
        // If self is the object running Timig, deactivating it stops the coroutine, so the scene
        // is not reloaded.
        self.SetActive(false);
    }



    // Update is called once per frame
    void Update()
    {
        
    }
}
