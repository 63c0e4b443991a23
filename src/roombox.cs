/*
 * On start, clears the No_Cut pref when Reset_cut is set, then waits one second and loads the
 * scene named by Namelevel. Placing this object in a scene is enough to schedule the switch.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class roombox : MonoBehaviour
{
    public string Namelevel;
    public bool Reset_cut;
    void Start()
    {
        StartCoroutine("go");
    }

    void Update()
    {
    }
    public IEnumerator go()
    {
        if (Reset_cut)
        {
            PlayerPrefs.SetInt("No_Cut", 0);
        }
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene(Namelevel);
    }
}
