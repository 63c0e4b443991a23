/*
 * On the first run ("Start" unset, read as 0), seeds Lebas_Dar 0, Lebas 1 and Chideman 1 and marks
 * Start as 1; Update copies Start into Start_shod.
 */
using UnityEngine;

public class Starter : MonoBehaviour
{
    public int Start_shod;
    
	void Start ()
	{
		if (PlayerPrefs.GetInt("Start") == 0)
		{
			PlayerPrefs.SetInt("Lebas_Dar",0);
			PlayerPrefs.SetInt("Start", 1);
			PlayerPrefs.SetInt("Lebas", 1);
			PlayerPrefs.SetInt("Chideman",1);  
		}
		else
		{
			PlayerPrefs.SetInt("Start", 1);
		} 
	}

	void Update ()
	{
		Start_shod = PlayerPrefs.GetInt("Start"); 
	}
}
