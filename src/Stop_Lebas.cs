/*
 * Handles one Lebas choice. level names the value 1 to 5 this instance stands for, with 0 for a
 * display instance. Lebasing stores level in "Lebas" and ignores other values. Update shows Gofl
 * for levels 2 to 5 until "Lebas_Dar" reaches that level, never for 1. The level 0 instance plays
 * the Change state matching Lebas.
 */
using UnityEngine;

public class Stop_Lebas : MonoBehaviour
{

	public GameObject Gofl;
	public int level;
	public Animator Change;
	
	void Start ()
	{
		
	}

	public void Lebasing()
	{
		if (level == 1)
		{
			PlayerPrefs.SetInt("Lebas",1);
		}
		if (level == 2)
		{
			PlayerPrefs.SetInt("Lebas",2);
		}
		if (level == 3)
		{
			PlayerPrefs.SetInt("Lebas",3);
		}
		if (level == 4)
		{
			PlayerPrefs.SetInt("Lebas",4);
		}
		if (level == 5)
		{
			PlayerPrefs.SetInt("Lebas",5);
		}
	}
	
	void Update ()
	{
		if (level == 1)
		{
			Gofl.SetActive(false);
		}
		if (level == 2)
		{
			// Example: Lebas_Dar 3 hides Gofl on levels 2 and 3 and shows it on 4 and 5.
			if (PlayerPrefs.GetInt("Lebas_Dar") >= 2)
			{
				Gofl.SetActive(false);
			}
			else
			{
				Gofl.SetActive(true);
			}
		}
		if (level == 3)
		{
			if (PlayerPrefs.GetInt("Lebas_Dar") >= 3)
			{
				Gofl.SetActive(false);
			}
			else
			{
				Gofl.SetActive(true);
			}
		}
		if (level == 4)
		{
			if (PlayerPrefs.GetInt("Lebas_Dar") >= 4)
			{
				Gofl.SetActive(false);
			}
			else
			{
				Gofl.SetActive(true);
			}
		}
		if (level == 5)
		{
			if (PlayerPrefs.GetInt("Lebas_Dar") >= 5)
			{
				Gofl.SetActive(false);
			}
			else
			{
				Gofl.SetActive(true);
			}
		}
			
		if (level == 0)
		{
			// An unset Lebas (0) plays the same state as 1.
			if (PlayerPrefs.GetInt("Lebas") == 0)
			{
				Change.Play("1");
			}
			if (PlayerPrefs.GetInt("Lebas") == 1)
			{
				Change.Play("1");
			}
			if (PlayerPrefs.GetInt("Lebas") == 2)
			{
				Change.Play("2");
			}
			if (PlayerPrefs.GetInt("Lebas") == 3)
			{
				Change.Play("3");
			}
			if (PlayerPrefs.GetInt("Lebas") == 4)
			{
				Change.Play("4");
			}
			if (PlayerPrefs.GetInt("Lebas") == 5)
			{
				Change.Play("5");
			}
		}
	}
}
