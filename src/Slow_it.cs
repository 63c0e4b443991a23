/*
 * Each frame sets the global Time.timeScale to 0.2 while slow is true and to 1 otherwise,
 * overriding pauses set elsewhere. atash sets Cut's bool "1".
 */
using UnityEngine;

public class Slow_it : MonoBehaviour
{
	public bool slow;
	public Animator Cut;
	
	void Start () {
		
	}

	public void atash()
	{
		Cut.SetBool("1", true);
	}
	
	void Update () {
		
		if (slow)
		{
			Time.timeScale = 0.2f;
			
		}

		else
		{
			Time.timeScale = 1;
		}
		
	}
}
