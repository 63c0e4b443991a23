/*
 * Shows the train's life and distance in text fields every frame. Distance rises by one per frame
 * while harkat is set. Rooming appears when distance equals 5000, and enfejar appears once life is
 * zero or below.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Train_manager : MonoBehaviour
{
    public GameObject Rooming;
    public GameObject enfejar;
    public float life;
    public Text Add_life;
    public float far_away;
    public Text how_far;
    public bool harkat;
    void Start()
    {
        #region for Hard mode
        // Hardnes 0 gives 3500 and 1 gives 2000. Any other value, such as 2, keeps the life set in
        // the inspector.
        if (PlayerPrefs.GetInt("Hardnes") == 0)
        {
            life = 3500;
        }
        if (PlayerPrefs.GetInt("Hardnes") == 1)
        {
            life = 2000;
        }
        #endregion
    }
    void Update()
    {
        Add_life.text = "" + life;
        how_far.text = "" + far_away;
        if(far_away == 5000)
        {
            Rooming.SetActive(true);
        }
        if (harkat)
        {
            far_away++;
        }
        if(life < 0)
        {
            enfejar.SetActive(true);
        }
        if (life == 0)
        {
            enfejar.SetActive(true);
        }
    }
}
