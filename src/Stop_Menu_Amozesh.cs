/*
 * Steps through numbered Animator states. Rasti and Chapi move Add forward or back, replaying seda
 * when ingame. Update wraps Add into the range 1 to maximom minus 1, shows it in Shomar and plays
 * the state named after it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stop_Menu_Amozesh : MonoBehaviour
{
    public bool ingame;
    public GameObject seda;
    public Text Shomar;
    public Animator Self;

    public int Add;
    /// <summary>
    /// One past the last page. For example, with maximom 6, pages run 1 to 5: stepping forward from
    /// 5 reaches 6 and wraps to 1, and stepping back from 1 reaches 0 and wraps to 5.
    /// </summary>
    public int maximom;
    
    public GameObject Chap;
    public GameObject Rast;
	
    void Start () 
    {
        Add = 1;
	}

    public void Rasti()
    {
        if (ingame)
        {
            seda.SetActive(false);
            seda.SetActive(true);
        }

        Add += 1;
        // This int overload of Play takes a state-name hash. The state named after Add is then
        // played by Update.
        Self.Play(Add);
    }

    public void Chapi()
    {
        if (ingame)
        {
            seda.SetActive(false);
            seda.SetActive(true);
        }
        Add -= 1;
        Self.Play(Add);
    }

    void Update () 
    {
        // The text is written before the wrap, so for one frame it can show maximom or 0.
        Shomar.text = "" + Add;

        if (Add == maximom)
        {
            Add = 1;
        }

        if (Add < 1)
        {
            Add = maximom - 1;
        }
        
        
        // Only states "1" to "15" are named, so an Add above 15 plays no named state.
        if (Add == 1)
        {
            Self.Play("1");

        }
        
        if (Add == 2)
        {
            Self.Play("2");

        }
        
        
        if (Add == 3)
        {
            Self.Play("3");

        }
        
        
        if (Add == 4)
        {
            Self.Play("4");

        }
        
        
        if (Add == 5)
        {
            Self.Play("5");

        }
        
        
        if (Add == 6)
        {
            Self.Play("6");

        }
        
        
        if (Add == 7)
        {
            Self.Play("7");

        }
        
        
        if (Add == 8)
        {
            Self.Play("8");

        }
        
        
        if (Add == 9)
        {
            Self.Play("9");

        }
        
        
        if (Add == 10)
        {
            Self.Play("10");

        }
        
        
        if (Add == 11)
        {
            Self.Play("11");

        }
        
        
        if (Add == 12)
        {
            Self.Play("12");

        }
        
        
        if (Add == 13)
        {
            Self.Play("13");

        }
       
        
        
        if (Add == 14)
        {
            Self.Play("14");

        }
        
        
        if (Add == 15)
        {
            Self.Play("15");

        }

    }
}
