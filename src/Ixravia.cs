/*
 * Moves a 2D character toward each mouse click while the GameManager state is InGame, and lets it
 * act on clicked objects by tag. Update raycasts the click, stores the clicked object's name in
 * ObjectName and decides whether to walk. The trigger callbacks then report reaching that object
 * through PlayerInIteam, so a later click on the same object starts its Sendkey coroutine or its
 * dialogue. The cut coroutine sets the state to InCutsean for two seconds, which pauses input and
 * movement here because Update acts only in InGame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Ixravia : MonoBehaviour
{
    public GameObject Self;
    public bool Move;
    public bool FastMove;
    public float xpose;
    public float ypose;
    public Vector2 Lamse;
    public string ObjectName;
    public bool PlayerInIteam;
    public float Speed;
    RaycastHit2D Hit;
    float Speedjari;
    public float RunSpeed;
    Animator _Animator;
    GameManager _GameManager;
    void Start()
    {
        _Animator = GetComponent<Animator>();
        _GameManager = FindObjectOfType<GameManager>();
        FastMove = true;
    }
    void Update()
    {
        if (_GameManager.VazBazi == GameState.InGame)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                Lamse = new Vector2(worldPos.x, worldPos.y);
                // A zero direction with a 0.1 distance returns the collider lying under the click
                // point, if there is one.
                Hit = Physics2D.Raycast(Lamse, Vector2.zero, 0.1f);
                // Clicks on UI-tagged colliders leave the target and the walking state unchanged.
                if (Hit && Hit.transform.tag != "UI")
                {
                    // A different object becomes the new target, so reaching it has to be detected
                    // again before any interaction can happen.
                    if (ObjectName != Hit.transform.name)
                    {
                        PlayerInIteam = false;
                        Move = true;
                    }
                    // Clicking the Iteam that has already been reached stops walking instead of
                    // starting a new walk.
                    if (ObjectName == Hit.transform.name && PlayerInIteam == true && Hit.transform.tag == "Iteam")
                    {
                        Move = false;
                    }
                    ObjectName = Hit.transform.name;
                }
                // Empty ground clears the target, so the character just walks to the click point.
                if (!Hit)
                {
                    ObjectName = null;
                    PlayerInIteam = false;
                    Move = true;
                }
                // This is true only after OnTriggerStay2D has seen the current target overlap the
                // character. Interactions therefore need a click on an object that has already
                // been reached.
                if (PlayerInIteam)
                {
                    if (Hit.transform.tag == "Door")
                    {
                        // Each tag maps to a coroutine that is started by name on the object's
                        // Sendkey component.
                        Hit.transform.GetComponent<Sendkey>().StartCoroutine("Door");
                    }
                    if (Hit.transform.tag == "sabz")
                    {
                        Hit.transform.GetComponent<Sendkey>().StartCoroutine("sabz1");
                    }
                    if (Hit.transform.tag == "Key")
                    {
                        Hit.transform.GetComponent<Sendkey>().StartCoroutine("Get");
                    }
                    if (Hit.transform.tag == "Key2")
                    {
                        Hit.transform.GetComponent<Sendkey>().StartCoroutine("Get2");
                    }
                    if (Hit.transform.tag == "Key3")
                    {
                        Hit.transform.GetComponent<Sendkey>().StartCoroutine("Get3");
                    }
                    if (Hit.transform.tag == "Key4")
                    {
                        Hit.transform.GetComponent<Sendkey>().StartCoroutine("Get4");
                    }
                    if (Hit.transform.tag == "Key5")
                    {
                        Hit.transform.GetComponent<Sendkey>().StartCoroutine("Get5");
                    }
                    if (ObjectName == Hit.transform.name)
                    {
                        if (Hit.transform.tag == "Iteam")
                        {
                            SNDdialoge();
                            _Animator.Play("Seen");
                            StartCoroutine("cut");
                        }
                        if (Hit.transform.tag == "IteamUp")
                        {
                            SNDdialoge();
                            _Animator.Play("Seen up");
                            StartCoroutine("cut");
                        }
                    }
                }
                if (Move)
                {
                    // The first click from standing always uses Speed. Another click while already
                    // walking switches to RunSpeed when FastMove is set, and otherwise keeps
                    // Speed.
                    if (!_Animator.GetBool("Walk"))
                    {
                        _Animator.SetBool("Walk", true);
                        Speedjari = Speed;
                    }
                    else if (_Animator.GetBool("Walk"))
                    {
                        if (FastMove)
                        {
                            _Animator.SetBool("FastWalk", true);
                            Speedjari = RunSpeed;

                        }
                        else if (!FastMove)
                        {
                            _Animator.SetBool("FastWalk", false);
                            _Animator.SetBool("Walk", true);
                            Speedjari = Speed;
                        }
                    }
                    // Flips the sign of the x scale so the character faces the click. The
                    // per-frame step below moves only in the faced direction.
                    if (Lamse.x > transform.position.x && transform.localScale.x < 0 || Lamse.x < transform.position.x && transform.localScale.x > 0)
                    {
                        transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                    }
                }
            }
            if (Move)
            {
                // The character steps only while the target still lies in the direction it faces.
                // Once it passes Lamse.x, both tests fail and walking stops. Example: at x 3,
                // facing right, with Lamse.x 5, it moves right each frame until x goes past 5.
                if (Lamse.x > transform.position.x && transform.localScale.x > 0)
                {
                    transform.Translate(Speedjari * Time.deltaTime, 0, 0);
                }
                else if (Lamse.x < transform.position.x && transform.localScale.x < 0)
                {
                    transform.Translate(-Speedjari * Time.deltaTime, 0, 0);
                }
                else
                {
                    Move = false;
                }
            }
            else
            {
                // Standing still clears both walk flags and the speed, so the next click starts
                // again at Speed.
                _Animator.SetBool("Walk", false);
                _Animator.SetBool("FastWalk", false);
                Speedjari = 0;
            }
        }
    }
    public void SNDdialoge()
    {
        // Hit still holds the collider from the click that led here, so the dialogue goes to that
        // object.
        Hit.transform.GetComponent<SendDialoge>().SND();
        if(Hit.transform.tag == "Key")
        {
            Hit.transform.GetComponent<Sendkey>().Get();
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Touching the collider named T moves Self to xpose, ypose and keeps its z.
        if (other.name == "T")
        {
            Self.transform.position = new Vector3(xpose, ypose, Self.transform.position.z);
        }
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        // Matching is by name, so any overlapping collider with the target's name counts as
        // reached.
        if (other.name == ObjectName)
        {
            PlayerInIteam = true;
            Move = false;
        }
    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.name == "Wall")
        {
            Move = false;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        // Speed zones take effect when the character leaves them: leaving Slow turns running off
        // and leaving Fast turns it on.
        if (other.tag == "Slow")
        {
            FastMove = false;
        }
        if (other.tag == "Fast")
        {
            FastMove = true;
        }
    }
    public IEnumerator cut()
    {
        _GameManager.SetState(GameState.InCutsean);
        yield return new WaitForSeconds(2);
        _GameManager.SetState(GameState.InGame);
    }
}
