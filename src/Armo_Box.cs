/*
 * Runs a box the player opens once for a random reward. The trigger callbacks swap the shot button
 * for the touch button while the player stands inside. toch_Armo starts only from InGame, moves
 * the game to InCutsean, and runs tochit. tochit plays the animations, waits one second, then pays
 * out by the current Randomi. Every case adds to the saved Power and Ability, and case 3 also adds
 * 100 life. It ends by putting the game back to InGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Armo_Box : MonoBehaviour
{
    public Text Add_power, Add_ability;
    public GameObject Toch_btn, Shot_btn, Power, Ability, body_Armo;
    public Animator Self;
    public Animator Player_Anim;
    GameManager _GameManager;
    /// <summary>
    /// Update sets this again every frame, so tochit uses whatever value was set last before its
    /// one-second wait ended.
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
        Self.Play("Armo_Box");
        Shot_btn.SetActive(true);
        Toch_btn.SetActive(false);
        yield return new WaitForSeconds(1);
        // All three reward displays are hidden first, so after the switch only the ones the chosen
        // case turns on are visible.
        Power.SetActive(false);
        Ability.SetActive(false);
        body_Armo.SetActive(false);
        // Example: Randomi 4 shows +2 power and +3 ability and saves those amounts. Only case 3
        // shows body_Armo and raises Life by 100.
        switch (Randomi)
        {
            case 1:
                Power.SetActive(true);
                Ability.SetActive(true);
                Add_power.text = "" + 1;
                // PlayerPrefs.GetInt returns 0 for a missing key, so the first reward of 1 stores
                // 1.
                PlayerPrefs.SetInt("Power", PlayerPrefs.GetInt("Power") + 1);
                Add_ability.text = "" + 2;
                PlayerPrefs.SetInt("Ability", PlayerPrefs.GetInt("Ability") + 2);
                break;
            case 2:
                Power.SetActive(true);
                Ability.SetActive(true);
                Add_power.text = "" + 2;
                PlayerPrefs.SetInt("Power", PlayerPrefs.GetInt("Power") + 2);
                Add_ability.text = "" + 1;
                PlayerPrefs.SetInt("Ability", PlayerPrefs.GetInt("Ability") + 1);
                break;
            case 3:
                body_Armo.SetActive(true);
                _Life_Line.Life += 100;
                Power.SetActive(true);
                Ability.SetActive(true);
                Add_power.text = "" + 1;
                PlayerPrefs.SetInt("Power", PlayerPrefs.GetInt("Power") + 1);
                Add_ability.text = "" + 1;
                PlayerPrefs.SetInt("Ability", PlayerPrefs.GetInt("Ability") + 1);
                break;
            case 4:
                Power.SetActive(true);
                Ability.SetActive(true);
                Add_power.text = "" + 2;
                PlayerPrefs.SetInt("Power", PlayerPrefs.GetInt("Power") + 2);
                Add_ability.text = "" + 3;
                PlayerPrefs.SetInt("Ability", PlayerPrefs.GetInt("Ability") + 3);
                break;
        }
        // Until this runs, the state stays InCutsean, so toch_Armo ignores further presses.
        _GameManager.SetState(GameState.InGame);
    }
    public void toch_Armo()
    {
        // The state is changed at once, before the coroutine yields, so a second press in the same
        // cutscene fails this check.
        if (_GameManager.VazBazi == GameState.InGame)
        {
            _GameManager.SetState(GameState.InCutsean);
            StartCoroutine("tochit");

        }

    }

    // Update is called once per frame
    void Update()
    {
        // Random.Range with int arguments excludes the maximum, which gives 1 to 4, one value for
        // each case in tochit.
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
