using UnityEngine;

/// <summary>
/// The skip control appears on the third click; addd stays at 2 afterwards.
/// </summary>
public class Skip_zan : MonoBehaviour
{
    public GameObject skiper;
    public int addd;

	void Start ()
	{
		
	}

	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (addd == 2)
			{
				skiper.SetActive(true);
				
			}
			else
			{
				addd += 1;
			}
			
			
		}
	}
}
