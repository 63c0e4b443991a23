using UnityEngine;

/// <summary>
/// Level-complete marker: sets progress to 30 and flags the finished difficulty ("Hardnes" 0 or 1;
/// 2 records nothing).
/// </summary>
public class Save_kamel : MonoBehaviour {

	// Use this for initialization
	void Start () {
        PlayerPrefs.SetInt("Save", 30);
        if (PlayerPrefs.GetInt("Hardnes") == 0)
        {
            PlayerPrefs.SetInt("E_Done", 1);
        }
        if (PlayerPrefs.GetInt("Hardnes") == 1)
        {
            PlayerPrefs.SetInt("H_Done", 1);
        }

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
