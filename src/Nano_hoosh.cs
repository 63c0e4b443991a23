/*
 * Moves an enemy in hops. Raftar picks one of four random patterns, then starts itself again. Each
 * pattern sets the Rigidbody2D velocity a few times, with jumpforce2 as the horizontal part and
 * jumpforce as the vertical, waits in between and plays "Par". Update keeps jumpforce2 negative
 * while Rast is true and positive while it is false, and mirrors the sprite each time it flips the
 * sign. The hops that use jumpforce2 then head the new way. Rast is toggled from outside by
 * Jahat_yab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Nano_hoosh : MonoBehaviour {

    public int Random_Raftar;
    public Animator Viros;
    public bool Rast;
    public GameObject Tir;
    Rigidbody2D _Rigidbody;
    public float jumpforce;
    public float jumpforce2;
    public float Speed;
    public float Fasele;
   
    void Start ()
    {
        _Rigidbody = GetComponent<Rigidbody2D>();
        StartCoroutine("Raftar");
    }

    public  IEnumerator Raftar()
    {
        // The upper bound is excluded, giving 1 to 4.
        Random_Raftar = Random.Range(1, 5);
        switch (Random_Raftar)
        {
            case 1:
                Viros.Play("Par");
                // Assigning velocity replaces any current motion, so each such hop starts from the
                // same speed whatever the body was doing.
                _Rigidbody.velocity = new Vector2(jumpforce2,jumpforce);
                yield return new WaitForSeconds(3f);
                Viros.Play("Par");
                // Keeps the current horizontal speed and only sets the vertical kick, so this hop
                // carries on in whatever direction physics has left it.
                _Rigidbody.velocity = new Vector2(_Rigidbody.velocity.x, jumpforce);
                yield return new WaitForSeconds(1f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(jumpforce2, jumpforce);
                // Patterns take 4, 5, 12 and 5 seconds for cases 1 to 4. Cases 1, 2 and 4 begin
                // with a hop at once, so if one of them is picked next, its first hop replaces the
                // velocity just set here.
                StartCoroutine("Raftar");
                break;

            case 2:
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(jumpforce2, jumpforce);
                yield return new WaitForSeconds(3f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(_Rigidbody.velocity.x, jumpforce);
                yield return new WaitForSeconds(2f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(jumpforce2, jumpforce);
                StartCoroutine("Raftar");
                break;

            case 3:
                yield return new WaitForSeconds(2f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(jumpforce2, jumpforce);
                yield return new WaitForSeconds(3f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(_Rigidbody.velocity.x, jumpforce);
                yield return new WaitForSeconds(2f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(_Rigidbody.velocity.x, jumpforce);
                yield return new WaitForSeconds(3f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(jumpforce2, jumpforce);
                yield return new WaitForSeconds(2f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(_Rigidbody.velocity.x, jumpforce);
                StartCoroutine("Raftar");
                break;

            case 4:
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(jumpforce2, jumpforce);
                yield return new WaitForSeconds(2f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(_Rigidbody.velocity.x, jumpforce);
                yield return new WaitForSeconds(3f);
                Viros.Play("Par");
                _Rigidbody.velocity = new Vector2(jumpforce2, jumpforce);
                StartCoroutine("Raftar");
                break;
        }
              
    }
	
	
	void Update () {

        // Example: with jumpforce2 at 3 and Rast true, it becomes -3 and the x scale is negated
        // once. Later frames see a negative value and do nothing, so the flip happens only on a
        // change. If jumpforce2 is 0, neither branch acts and the sprite never mirrors.
        if(Rast)
        {
            if (jumpforce2 > 0)
            {
                jumpforce2 = -jumpforce2;
                transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y,transform.localScale.z);
            }
           
        }
        else
        {
            if (!Rast)
            {
                if (jumpforce2 < 0)
                {
                    jumpforce2 = -jumpforce2;
                    transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                }
            }
        }
    }
}
