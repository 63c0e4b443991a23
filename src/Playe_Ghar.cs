/*
 * Trigger that plays clip "1" on Hadaf when the player enters and then removes itself. With slow
 * set, it also sets Camera_Manager.Tekon and holds the game in SlowGame for 0.5 s before returning
 * to InGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Playe_Ghar : MonoBehaviour
{

    public Animator Hadaf;
    private Camera_Manager _Camera;
    private GameManager _GameManager;
    public bool slow;
    // Start is called before the first frame update
    void Start()
    {
        _GameManager = FindObjectOfType<GameManager>();
        _Camera = FindObjectOfType<Camera_Manager>();
    }

    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            if (slow)
            {
                StartCoroutine("slowit");
                _Camera.Tekon = true;
            }
            else
            {

                Hadaf.Play("1");
                Destroy(gameObject);
            }
        }
    }


    public IEnumerator slowit()
    {
        _GameManager.SetState(GameState.SlowGame);
        _Camera.Tekon = true;
        Hadaf.Play("1");
        // WaitForSeconds follows scaled time, so if SlowGame lowers the time scale this pause
        // lasts longer in real time; the object is destroyed only after it ends.
        yield return new WaitForSeconds(0.5f);
        _GameManager.SetState(GameState.InGame);
        Destroy(gameObject);

    }



    // Update is called once per frame
    void Update()
    {
        
    }
}
