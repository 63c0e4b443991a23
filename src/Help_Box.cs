/*
 * Runs a medicine box the player opens for a random amount of healing and stored medicine. The
 * trigger callbacks swap the shot button for the touch button while the player is inside. toch
 * only starts from InGame and switches to InCutsean. tochit then plays the animations, waits one
 * second and pays out by Randomi. Every case adds to Life and to the saved "Daro" count before the
 * state returns to InGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Help_Box : MonoBehaviour
{
    public Text Add;
    public GameObject Toch_btn, Shot_btn, Mednice;
    public Animator Self;
    public Animator Player_Anim;
    GameManager _GameManager;
    /// <summary>
    /// Update rerolls this every frame, so the payout depends on the value current when the
    /// one-second wait ends.
    /// </summary>
    int Randomi;
    Life_Line _Life_Line;
    void Start()
    {
        _GameManager = FindObjectOfType<GameManager>();
        _Life_Line = FindObjectOfType<Life_Line>();
    }
    public IEnumerator tochit()
    {
        Player_Anim.Play("Toch");
        Self.Play("Help_Box");
        Shot_btn.SetActive(true);
        Toch_btn.SetActive(false);
        yield return new WaitForSeconds(1);
        // Mednice is hidden first so its reappearance marks the new reward.
        Mednice.SetActive(false);
        // Example: Randomi 2 adds 60 life and 1 Daro. Randomi 4 adds only 10 life but 3 Daro.
        switch (Randomi)
        {
            case 1:
                _Life_Line.Life += 20;
                Mednice.SetActive(true);
                Add.text = "" + 2;
                // GetInt returns 0 for a missing key, so the first box saves just its own amount.
                PlayerPrefs.SetInt("Daro", PlayerPrefs.GetInt("Daro") + 2);
                break;
            case 2:
                _Life_Line.Life += 60;
                Mednice.SetActive(true);
                Add.text = "" + 1;
                PlayerPrefs.SetInt("Daro", PlayerPrefs.GetInt("Daro") + 1);
                break;
            case 3:
                _Life_Line.Life += 10;
                Mednice.SetActive(true);
                Add.text = "" + 1;
                PlayerPrefs.SetInt("Daro", PlayerPrefs.GetInt("Daro") + 1);
                break;
            case 4:
                _Life_Line.Life += 10;
                Mednice.SetActive(true);
                Add.text = "" + 3;
                PlayerPrefs.SetInt("Daro", PlayerPrefs.GetInt("Daro") + 3);
                break;
        }
        _GameManager.SetState(GameState.InGame);
    }
    public void toch()
    {
        // Changing the state at once means presses during the cutscene fail this check.
        if (_GameManager.VazBazi == GameState.InGame)
        {
            _GameManager.SetState(GameState.InCutsean);
            StartCoroutine("tochit");

        }
    }
    // Update is called once per frame
    void Update()
    {
        // Random.Range with ints excludes 5, which gives 1 to 4, one value for each case.
        Randomi = Random.Range(1, 5);
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Toch_btn.SetActive(false);
            Shot_btn.SetActive(true);
        }

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Toch_btn.SetActive(true);
            Shot_btn.SetActive(false);
        }
    }

}
