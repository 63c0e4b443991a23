/*
 * Runs a settings and character screen: button methods write PlayerPrefs keys, and Update redraws
 * the screen from those keys every frame. Lebas1 to Lebas5 store Lebas_test and Choze_L1 to
 * Choze_L5 store Lebas, and Lebas reads both keys. Sound, Effect and Chideman are two-state
 * toggles in which a missing key (0) counts the same as 1. change_click cycles between two
 * character looks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Sitings : MonoBehaviour
{
    //kap ha
    public GameObject Cup_easy;
    public GameObject Cup_Hard;
    public GameObject Cup_Buy;
    
    //karacter
    public Animator Lebasdar;
    /// <summary>
    /// Counts presses of Change_karacter; Update wraps 3 back to 1, and at the starting value 0
    /// neither look is applied.
    /// </summary>
    public int change_click;
    public GameObject Lenz_change;
    public GameObject Graphic_on;
    public GameObject Graphic_off;
    public GameObject Sound_on;
    public GameObject Sound_off;
    public GameObject GameC1;
    public GameObject GameC2;

    public GameObject Ax_bradeto;
    public GameObject Ax_lanvavex;

    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public GameObject L4;
    public GameObject L5;
    public GameObject Arm_Y;
    public GameObject Arm_B;


    public void Choze_L1()
    {
        PlayerPrefs.SetInt("Lebas", 1);
    }
    public void Choze_L2()
    {
        PlayerPrefs.SetInt("Lebas", 2);
    }
    public void Choze_L3()
    {
        PlayerPrefs.SetInt("Lebas", 3);
    }
    public void Choze_L4()
    {
        PlayerPrefs.SetInt("Lebas", 4);
    }
    public void Choze_L5()
    {
        PlayerPrefs.SetInt("Lebas", 5);
    }
    public void Change_karacter()
    {
        change_click +=1;
    }
    public void sound()
	{

		// graphic and GameControler use the same toggle rule: 0 or 1 becomes 2, 2 becomes 1, and
		// any other stored value is left unchanged. The first press on a missing key therefore
		// moves to 2, which Update shows with Sound_off.
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			PlayerPrefs.SetInt("Sound",2);
		}
		else if(PlayerPrefs.GetInt("Sound") == 1)
		{
			PlayerPrefs.SetInt("Sound",2);
		}
		else if(PlayerPrefs.GetInt("Sound") == 2)
		{
			PlayerPrefs.SetInt("Sound",1);
		}
	}
	public void graphic()
	{
    
		if(PlayerPrefs.GetInt("Effect") == 0)
		{
			PlayerPrefs.SetInt("Effect",2);
		}
		else if(PlayerPrefs.GetInt("Effect") == 1)
		{
			PlayerPrefs.SetInt("Effect",2);
		}
		else if(PlayerPrefs.GetInt("Effect") == 2)
		{
			PlayerPrefs.SetInt("Effect",1);
		}

	}
    public void GameControler()
	{

		if(PlayerPrefs.GetInt("Chideman") == 0)
		{
			PlayerPrefs.SetInt("Chideman",2);
		}
		else if(PlayerPrefs.GetInt("Chideman") == 1)
		{
			PlayerPrefs.SetInt("Chideman",2);
		}
		else if(PlayerPrefs.GetInt("Chideman") == 2)
		{
			PlayerPrefs.SetInt("Chideman",1);
		}
	}
    public void Lebas1()
    {
        PlayerPrefs.SetInt("Lebas_test", 1);
        // Turning Lenz_change off and then on in the same call fires its OnDisable and OnEnable,
        // which restarts anything it runs on enable.
        Lenz_change.SetActive(false);
        Lenz_change.SetActive(true);
        L1.SetActive(true);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
    }
    public void Lebas2()
    {
        PlayerPrefs.SetInt("Lebas_test", 2);
        Lenz_change.SetActive(false);
        Lenz_change.SetActive(true);
        L1.SetActive(false);
        L2.SetActive(true);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(false);
    }
    public void Lebas3()
    {
        // Lebas turns a stored 3 into its L_Dr object and a stored 4 into L_313.
        PlayerPrefs.SetInt("Lebas_test", 3);
        Lenz_change.SetActive(false);
        Lenz_change.SetActive(true);
        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(true);
        L4.SetActive(false);
        L5.SetActive(false);
    }
    public void Lebas4()
    {
        PlayerPrefs.SetInt("Lebas_test", 4);
        Lenz_change.SetActive(false);
        Lenz_change.SetActive(true);
        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(true);
        L5.SetActive(false);
    }
    public void Lebas5()
    {
        PlayerPrefs.SetInt("Lebas_test", 5);
        Lenz_change.SetActive(false);
        Lenz_change.SetActive(true);
        L1.SetActive(false);
        L2.SetActive(false);
        L3.SetActive(false);
        L4.SetActive(false);
        L5.SetActive(true);
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The cup objects are only ever switched on in this class, so once unlocked they stay
        // visible for the life of this object.
        if(PlayerPrefs.GetInt("Buy") == 2)
		{
			Cup_Buy.SetActive(true);
		}
		if(PlayerPrefs.GetInt("E_Done") == 1)
		{
			Cup_easy.SetActive(true);
		}
		if(PlayerPrefs.GetInt("H_Done") == 1)
		{
			Cup_Hard.SetActive(true);
		}

		
        // Sound 0 and 1 share the same display, which matches the toggle rule in sound.
        if(PlayerPrefs.GetInt("Sound") == 0)
		{
			Sound_on.SetActive(true);
			Sound_off.SetActive(false);
		}
        if(PlayerPrefs.GetInt("Sound") == 1)
		{
			Sound_on.SetActive(true);
			Sound_off.SetActive(false);
            
		}
        if(PlayerPrefs.GetInt("Sound") == 2)
		{
			Sound_on.SetActive(false);
			Sound_off.SetActive(true);
            
		}
		if(PlayerPrefs.GetInt("Effect") == 0)
		{
            Graphic_off.SetActive(false);
            Graphic_on.SetActive(true);
		}
        if(PlayerPrefs.GetInt("Effect") == 1)
		{
            Graphic_off.SetActive(false);
            Graphic_on.SetActive(true);
        }
        if(PlayerPrefs.GetInt("Effect") == 2)
		{
			Graphic_off.SetActive(true);
			Graphic_on.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Chideman") == 0)
		{
			GameC1.SetActive(true);
			GameC2.SetActive(false);
		}
        if(PlayerPrefs.GetInt("Chideman") == 1)
		{
			GameC1.SetActive(true);
			GameC2.SetActive(false);
        }
        if(PlayerPrefs.GetInt("Chideman") == 2)
		{
			GameC1.SetActive(false);
			GameC2.SetActive(true);
		}

        // Example: three presses take change_click from 0 to 1 to 2 to 3. This wrap turns 3 into 1
        // before the checks below, so the look goes back to Arm_Y and Ax_bradeto.
        if(change_click == 3)
        {
			change_click = 1;
        }

        if(change_click == 1)
        {
            
			Arm_B.SetActive(false);
			Arm_Y.SetActive(true);
            Ax_bradeto.SetActive(true);
            Ax_lanvavex.SetActive(false);
            // Both bools are set each time, so only one of "1" and "2" is true on Lebasdar.
            Lebasdar.SetBool("1",true);
            Lebasdar.SetBool("2",false);
        }
        if(change_click == 2)
        {

			Arm_B.SetActive(true);
			Arm_Y.SetActive(false);
            Ax_bradeto.SetActive(false);
            Ax_lanvavex.SetActive(true);
            Lebasdar.SetBool("2",true);
            Lebasdar.SetBool("1",false);
		}
		
    }
}
