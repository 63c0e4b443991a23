/*
 * Runs the player character every frame: Update reads the ground check, refreshes the HUD and,
 * while the game is in play and no reload runs, applies the facing, sit state and sideways
 * movement that Right, Left, Stop, Siting and Standing set as flags. Jump, Shoting, Power_shot and
 * Reloading are called from outside and act only when the same Move, Reload and FastMove flags
 * allow. Trigger contacts read the other object's tag, lower Life on the shared Life_Line by
 * amounts that depend on stored difficulty values, and knock the body sideways. Asib marks a short
 * window after a hit in which most damage tags are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{

    /// <summary>
    /// Grows by 0.2 each frame the player was off the ground during play, and is set back to 0 on
    /// every frame the ground check succeeds.
    /// </summary>
    public float Metrazh;

    public bool Inside_boat;
    public GameObject seda_jet;

    public bool shild;
    /// <summary>
    /// 1 means the jetpack boost is available; Jump spends it and landing refills it.
    /// </summary>
    public int Nitro;
    public int noori;
    public bool Lanvavex;
    public bool Rocet;
    public bool In_siting;

    public GameObject Seda_hit;
    public GameObject Seda_jump;
    public GameObject jet;
    public GameObject jet_icon;
    public GameObject Seda_frood;
    public GameObject Nor_cheragh;
    public GameObject saye;
    public GameObject nor_icon;

    /// <summary>
    /// Set by a damaging contact; while true, every damage tag except "Kill" is skipped, and Update
    /// keeps starting Asibi until it is cleared.
    /// </summary>
    public bool Asib;
    public bool Zipin;
    public bool mishote;

    public Text Text_tir;
    public Text Text_power;

    public Transform location_enemy;


    public GameObject Sit_btn;
    public GameObject Stand_btn;



    public GameObject Bullet;
    public GameObject Bullet2;
    public GameObject Power;
    public GameObject Power2;
    public GameObject Reload_icon;
    public GameObject Power_nist;
    public GameObject Xplor_Efect;
    public LayerMask LayerZamin;
    public Transform transformLayer;
    public Transform Location_Shot;
    public Transform Location_Power;

    public float Radar;

    public bool Rozamin;

    /// <summary>
    /// Shots fired since the last reload; when it equals Max_tir, Update starts a reload.
    /// </summary>
    public int Add_tir;
    public int Max_tir;
    /// <summary>
    /// Shots left, shown in Text_tir; a reload sets it back to Max_tir.
    /// </summary>
    public int ax_tir;

    public bool Move;
    /// <summary>
    /// Held-direction flags set by Right, Left and Stop; Update moves the player each frame one of
    /// them is true.
    /// </summary>
    public bool Righter, Lefter;
    public bool Sit, Shot;
    public bool Reload;
    private Rigidbody2D _Rigidbody2D;
    public bool FastMove;
    public float xpose, ypose;
    public int jumpforce;
    /// <summary>
    /// Sideways knockback speeds, set in Update from facing so a hit always pushes the player
    /// backwards.
    /// </summary>
    public int taneForce;
    public int taneForce2;

    public int Rocrt_force;

    private Life_Line _Life_Line;
    public string ObjectName;
    public int Power_Add;
    public int ooh;
    public float Speed; //مشخضه تند یا آهسته بودن حرکت بازیگر
    public float RunSpeed, SitWalkSpeed; //مشخصه سرعت دویدن بازیگر
    private float Speedjari;
    private Animator _Animator;//استفاده از امکانات 2D Animator
    private GameManager _GameManager;
    public GameObject hand;
    public GameObject handF;

    public GameObject Power_effect;
    // Use this for initialization
    void Start()
    {
        _Animator = GetComponent <Animator>();//در متغیر داخلی بازیگر از چه اکوشین هایی استفاده شده
        if (Lanvavex)
        {
            _Animator.SetBool("Fill", false);
        }
        else
        {
            _Animator.SetBool("Fill", true);
        }
        // The stored power-shot count is reset to 3 whenever this player starts; Power_shot spends
        // from the stored value, not from a field.
        PlayerPrefs.SetInt("Power", 3);
        Nitro = 1;
        _Life_Line = FindObjectOfType<Life_Line>();
        _Rigidbody2D = GetComponent<Rigidbody2D>();
        _GameManager = FindObjectOfType<GameManager>();

        Asib = false; //از مشخصات بازیگر در برابور بیماری
        FastMove = true;
        ax_tir = Max_tir;

        Text_tir.text = "" + Max_tir;

        _Animator.SetBool("run", false);
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "Light")
        {
        }
    }

    /// <summary>
    /// Runs on every physics step while overlapping water, so a player without the boat is kept at
    /// zero Life for as long as the overlap lasts.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.gameObject.tag == "Abi")
        {

            if (!Inside_boat)
            {
                _Animator.SetBool("Ab", true);
                _Life_Line.Life = 0;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.gameObject.tag == "Light")
        {
        }
        if (other.gameObject.tag == "Abi")
        {
            if (!Inside_boat)
            {
                _Animator.SetBool("Ab", true);
                _Life_Line.Life = 0;
            }
        }
        // Contact with "Enemy" only knocks the player back and starts the hit window; no Life is
        // taken here.
        if (other.gameObject.tag == "Enemy" && !Asib && !shild)
        {
            Asib = true;
            _Animator.Play("Ooh");
            Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
            _Rigidbody2D.velocity = new Vector2(taneForce, _Rigidbody2D.velocity.y);

        }
        if (other.gameObject.tag == "Hiter" && !Asib && !shild)
        {
            Asib = true;
            _Animator.Play("Ooh");

            Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
            _Life_Line.Life -= 20;
            _Rigidbody2D.velocity = new Vector2(taneForce2, _Rigidbody2D.velocity.y);

        }
        if (other.gameObject.tag == "Bache" && !Asib && !shild)
        {
            Asib = true;
            _Animator.Play("Ooh");

            Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
            // "Hardnes" 0 costs 5, 2 costs 1, and any other value, 1 included, costs 10.
            if (PlayerPrefs.GetInt("Hardnes") == 0)
            {
                _Life_Line.Life -= 5;
            }
            else if (PlayerPrefs.GetInt("Hardnes") == 2)
            {
                _Life_Line.Life -= 1;
            }
            else
            {
                _Life_Line.Life -= 10;
            }
            _Rigidbody2D.velocity = new Vector2(taneForce, _Rigidbody2D.velocity.y);

        }
        // Checked without Asib or shild, so this kill zone works even during the hit window or
        // with the shield.
        if (other.gameObject.tag == "Kill")
        {
            _Life_Line.Life = 0;
        }
        if (other.gameObject.tag == "nano" && !Asib && !shild)
        {
            Asib = true;
            _Animator.Play("Ooh");

            Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
            _Life_Line.Life -= 5;
            _Rigidbody2D.velocity = new Vector2(taneForce, _Rigidbody2D.velocity.y);

        }
        // Unlike the other tags, the shield does not stop this branch: a shielded player takes no
        // damage and does not start Asib, but is still pushed to velocity x = -10.
        if (other.gameObject.tag == "Enemy_shot1" && !Asib)
        {
            if (!shild)
            {
                Asib = true;
                _Animator.Play("Ooh");
                Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
                // "Sakhti" 1 costs 5 and 2 costs 10; any other value takes no Life.
                if (PlayerPrefs.GetInt("Sakhti") == 1)
                {
                    _Life_Line.Life -= 5;
                }
                if (PlayerPrefs.GetInt("Sakhti") == 2)
                {
                    _Life_Line.Life -= 10;
                }
            }
            _Rigidbody2D.velocity = new Vector2(-10, _Rigidbody2D.velocity.y);

        }
        if (other.gameObject.tag == "Enemy_shot2" && !Asib && !shild)
        {
            Asib = true;
            _Animator.Play("Ooh");

            Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
            if (PlayerPrefs.GetInt("Sakhti") == 1)
            {
                _Life_Line.Life -= 5;
            }
            if (PlayerPrefs.GetInt("Sakhti") == 2)
            {
                _Life_Line.Life -= 10;
            }
            _Rigidbody2D.velocity = new Vector2(10, _Rigidbody2D.velocity.y);

        }
        // Asib is set even with the shield on, so a shielded player also gets the short window
        // before another blast can register.
        if (other.gameObject.tag == "Enfejar" && !Asib)
        {
            Asib = true;
            if (!shild)
            {
                _Animator.Play("Ooh");
                Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
                // The second test is a separate if, but 0, 2 and 1 are exclusive, so one amount
                // applies: 20, 10 or 40; other values take nothing.
                if (PlayerPrefs.GetInt("Hardnes") == 0)
                {
                    _Life_Line.Life -= 20;
                }
                if (PlayerPrefs.GetInt("Hardnes") == 2)
                {
                    _Life_Line.Life -= 10;
                }
                else if (PlayerPrefs.GetInt("Hardnes") == 1)
                {
                    _Life_Line.Life -= 40;
                }
            }

        }
        if (other.gameObject.tag == "Enfejar_Big" && !Asib)
        {

            Asib = true;
            if (!shild)
            {
                _Animator.Play("Ooh");
                Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
                // Same pattern as "Enfejar" with larger amounts: 25 for 0, 15 for 2, 50 for 1.
                if (PlayerPrefs.GetInt("Hardnes") == 0)
                {
                    _Life_Line.Life -= 25;
                }
                if (PlayerPrefs.GetInt("Hardnes") == 2)
                {
                    _Life_Line.Life -= 15;
                }
                else if (PlayerPrefs.GetInt("Hardnes") == 1)
                {

                    _Life_Line.Life -= 50;
                }
            }
        }
        if (other.gameObject.tag == "Enfejar_P" && !Asib)
        {

            Asib = true;
            if (!shild)
            {
                _Animator.Play("Ooh");
                Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
                _Life_Line.Life -= 20;
            }
        }
        if (other.gameObject.tag == "Enfejar_H" && !Asib)
        {

            Asib = true;
            if (!shild)
            {
                _Animator.Play("Ooh");
                Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
                // Only 0 (15) and 1 (35) take Life here; "Hardnes" 2 costs nothing from this tag.
                if (PlayerPrefs.GetInt("Hardnes") == 0)
                {
                    _Life_Line.Life -= 15;
                }
                else if (PlayerPrefs.GetInt("Hardnes") == 1)
                {
                    _Life_Line.Life -= 35;
                }
            }
        }
        if (other.gameObject.tag == "Enfejar_mini" && !Asib)
        {

            Asib = true;
            if (!shild)
            {
                _Animator.Play("Ooh");
                Instantiate(Seda_hit, Location_Shot.position, Quaternion.identity);
                _Life_Line.Life -= 10;
            }
        }
    }
    /// <summary>
    /// Refills the ammo at the start rather than the end, then holds Reload for 1 s, which blocks
    /// movement, shooting and jumping.
    /// </summary>
    public IEnumerator reloading()
    {
        ax_tir = Max_tir;
        Text_tir.text = "" + ax_tir;
        Reload_icon.SetActive(true);
        // Clearing the counter before the first yield means the Update check that started this
        // coroutine is false on the next frame, so only one reload starts.
        Add_tir = 0;
        Reload = true;
        _Animator.SetBool("Reload", true);
        yield return new WaitForSeconds(1f);
        _Animator.SetBool("Reload", false);
        Reload = false;
        Reload_icon.SetActive(false);

    }
    /// <summary>
    /// Started from Update every frame while Asib is true, so many copies can run; the first to
    /// finish after 0.8 s clears the flag and stops the rest, so none cuts the next window short.
    /// </summary>
    public IEnumerator Asibi()
    {
        yield return new WaitForSeconds(0.8f);
        this.Asib = false;
        StopCoroutine("Asibi");
        
    }

    // Update is called once per frame
    void Update()
    {
        // Uses the previous frame's ground result, since Rozamin is recomputed further down.
        if (!Rozamin && _GameManager.VazBazi == GameState.InGame)
        {
            Metrazh += 0.2f;
        }

        if (Add_tir < 0)
        {
            Add_tir = 0;
        }
        // Move is assigned again below from the game state; the movement block tests Reload on its
        // own.
        if (Reload)
        {
            Move = false;
        }
        else
        {
            Move = true;
        }
        if (Rocet)
        {
            jet_icon.SetActive(true);
        }
        else
        {
            jet_icon.SetActive(false);
        }
        if (ooh == 2)
        {
            _Animator.Play("Ooh");
            ooh = 1;
        }
        // A zero x scale matches neither branch and leaves the previous knockback values.
        if (transform.localScale.x > 0)
        {
            taneForce = -16;
            taneForce2 = -23;
        }
        else if (transform.localScale.x < 0)
        {
            taneForce = 16;
            taneForce2 = 23;
        }
        if (Asib)
        {
            StartCoroutine("Asibi");
        }


        // Negative stored values show neither state change; the indicator keeps what it had.
        if (PlayerPrefs.GetInt("Power") == 0)
        {
            Power_nist.SetActive(true);
        }else if (PlayerPrefs.GetInt("Power") > 0)
        {
            Power_nist.SetActive(false);
        }
        Power_Add = PlayerPrefs.GetInt("Power");
        Text_power.text = "" + PlayerPrefs.GetInt("Power");
        if (Add_tir == Max_tir)
        {
            StartCoroutine("reloading");
        }
        // OverlapCircle returns the first collider on LayerZamin within Radar of transformLayer,
        // and a non-null result counts as grounded.
        Rozamin = Physics2D.OverlapCircle(transformLayer.position, Radar, LayerZamin);

        // Landing hides the jet effect and refills Nitro, which lets Jump use the jetpack again on
        // the next airborne period.
        if (Rozamin)
        {
            Metrazh = 0;
            jet.SetActive(false);
            Nitro = 1;
            _Animator.SetBool("Rozamin", true);
            Seda_frood.SetActive(true);
        }
        else if (!Rozamin)
        {
            _Animator.SetBool("Rozamin", false);
            Seda_frood.SetActive(false);
        }
        if (_GameManager.VazBazi == GameState.InGame)
        {
            Move = true;
        }
        else
        {
            Move = false;
        }
        // Nothing here clears the run, walk or Sitwalk animator flags; only Stop resets them.
        if(Move & !Reload)
        {
            if (Shot)
            {
            }
            
                if(Sit)
            {
                Sit_btn.SetActive(false);
                Stand_btn.SetActive(true);
                _Animator.SetBool("Sit", true);
            }else if (!Sit)
            {
                Sit_btn.SetActive(true);
                Stand_btn.SetActive(false);
                _Animator.SetBool("Sit", false);
            }
            if (Righter)
            {
                // Turning right flips a negative x scale to positive, keeping its size; the Left
                // branch mirrors it.
                if (transform.localScale.x < 0)
                {
                    transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                }
                // Speed is chosen in order: RunSpeed when FastMove and standing, Speed when not
                // FastMove and standing, SitWalkSpeed when sitting; multiplying by deltaTime gives
                // a distance per second rather than per frame.
                if (FastMove == true && !Sit)
                {
                    _Animator.SetBool("run", true);
                    transform.Translate(RunSpeed * Time.deltaTime, 0, 0);
                }
                else if(!FastMove && !Sit)
                {
                    _Animator.SetBool("walk", true);
                    transform.Translate(Speed * Time.deltaTime, 0, 0);
                   
                }
                else if (Sit)
                {
                    _Animator.SetBool("Sitwalk", true);
                    transform.Translate(SitWalkSpeed * Time.deltaTime, 0, 0);
                }



            }
            if (Lefter)
            {
                if (transform.localScale.x > 0)
                {
                    transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
                }
                if (FastMove == true && !Sit )
                {
                    _Animator.SetBool("run", true);
                    transform.Translate(-RunSpeed * Time.deltaTime, 0, 0);
                }
                else if (!FastMove && !Sit)
                {
                    _Animator.SetBool("walk", true);
                    transform.Translate(-Speed * Time.deltaTime, 0, 0);
                }
                else if (Sit )
                {
                    _Animator.SetBool("Sitwalk", true);
                    transform.Translate(-SitWalkSpeed * Time.deltaTime, 0, 0);
                }
            }

        
        }
       
    }
    /// <summary>
    /// The jetpack needs the player airborne and the ground jump needs the player grounded, so at
    /// most one of them fires per call.
    /// </summary>
    public void Jump()
    {

        // The jetpack works once per airborne period: it needs the pickup (Rocet), Lanvavex and an
        // unused Nitro, and Nitro only returns on landing.
        if (FastMove && !Rozamin & !Reload & Move & Rocet & Lanvavex && Nitro == 1)
        {
            jet.SetActive(true);
            Instantiate(seda_jet, Location_Shot.position, Quaternion.identity);

            _Rigidbody2D.velocity = new Vector2(_Rigidbody2D.velocity.x, Rocrt_force);
            Nitro = 0;
        }
        // A ground jump replaces only the vertical velocity with jumpforce and keeps horizontal
        // speed; it also ends sitting.
        if (!In_siting && FastMove)
        {
            Shot = false;
            if (Rozamin & !Reload & Move)
            {
                Sit = false;
                Instantiate(Seda_jump, Location_Shot.position, Quaternion.identity);
                _Animator.Play("Jump");
                _Rigidbody2D.velocity = new Vector2(_Rigidbody2D.velocity.x, jumpforce);

            }
        }
    }
    

    /// <summary>
    /// After 0.5 s shows the plain hand if mishote has been cleared, or the firing hand if a shot
    /// is still recent.
    /// </summary>
    public IEnumerator shot_kon()
    {
        yield return new WaitForSeconds(0.5f);
        if (!mishote)
        {
            hand.SetActive(true);
            handF.SetActive(false);

        }
        else
        {
            hand.SetActive(false);
            handF.SetActive(true);

        }
    }
    /// <summary>
    /// Shoting and Power_shot stop and restart this, so mishote stays true until 0.5 s after the
    /// latest shot.
    /// </summary>
    public IEnumerator mishoting()
    {
        yield return new WaitForSeconds(0.5f);
        mishote = false;
    }
    public void Shoting()
    {
        // Each shot moves one unit from ax_tir to Add_tir; counting from a reload with Max_tir 10,
        // the tenth shot leaves ax_tir 0 and Add_tir 10, and the next Update starts reloading.
        if(Move & FastMove && !Reload)
        {
            Add_tir++;
            ax_tir -= 1;
            Text_tir.text = "" + ax_tir;

            // Both pairs run in the same call, so only the second pair's state, the firing hand,
            // remains visible.
            hand.SetActive(true);
            handF.SetActive(false);

            hand.SetActive(false);
            handF.SetActive(true);

            mishote = true;
            StopCoroutine("mishoting");
            StartCoroutine("mishoting");
            StartCoroutine("shot_kon");
            // The bullet prefab is chosen by facing; a zero x scale fires nothing but still sets
            // Shot.
            if (transform.localScale.x > 0)
            {
                    // Turning the effect off and on again re-enables it, so it plays again on each
                    // shot.
                    Xplor_Efect.SetActive(false);
                    Xplor_Efect.SetActive(true);

                Instantiate(Bullet, Location_Shot.position, Quaternion.identity);


            }
            else if (transform.localScale.x < 0)
            {
                    Instantiate(Bullet2, Location_Shot.position, Quaternion.identity);
                Xplor_Efect.SetActive(false);
                Xplor_Efect.SetActive(true);
            }
            Shot = true;
        }
    
        
    }
    /// <summary>
    /// The hand swap and timers run whenever the stored count is positive, but the count is spent
    /// and a projectile spawned only when movement is allowed, no reload is running and FastMove is
    /// set.
    /// </summary>
    public void Power_shot()
    {
        if (PlayerPrefs.GetInt("Power") > 0)
        {
            hand.SetActive(true);
            handF.SetActive(false);

            hand.SetActive(false);
            handF.SetActive(true);

            mishote = true;
            StopCoroutine("mishoting");
            StartCoroutine("mishoting");
            StartCoroutine("shot_kon");
            if (Move & !Reload & FastMove)
            {

                // Spends one charge from the stored count that Update reads for Text_power and the
                // empty indicator.
                PlayerPrefs.SetInt("Power", PlayerPrefs.GetInt("Power") - 1);

                if (transform.localScale.x > 0)
                {
                    Instantiate(Power_effect, Location_Power.position, Quaternion.identity);
                    Instantiate(Power, Location_Power.position, Quaternion.identity);
                }
                else if (transform.localScale.x < 0)
                {
                    Instantiate(Power_effect, Location_Power.position, Quaternion.identity);
                    Instantiate(Power2, Location_Power.position, Quaternion.identity);
                }
            }
        }
    }
    public void Siting()
    {
        // Sitting is only accepted on the ground while movement is allowed and no reload runs.
        if (Rozamin & !Reload & Move )
        {
            Sit = true;
            Shot = false;
           }
    }
    public void Standing()
    {
        // While In_siting is set the player cannot stand, and Jump refuses as well.
        if (!In_siting)
        {
            if (Rozamin & !Reload & Move )
            {
                Sit = false;
                Shot = false;
            }
        }
       
    }
    public void Reloading()
    {

        // A manual reload starts only when ammo is below Max_tir, so a full magazine is left
        // alone.
        if(ax_tir< Max_tir & !Reload & Move & FastMove)
        {
           
            StartCoroutine("reloading");
        }
        
    }
    /// <summary>
    /// Sets a held direction; Update keeps moving right every frame until Stop or Left changes it.
    /// </summary>
    public void Right()
    {
        Shot = false;
        Righter = true;
        Lefter = false;
    }
    /// <summary>
    /// Toggles between the light-on state and the shadow object; noori values other than 0 and 1
    /// leave everything unchanged.
    /// </summary>
    public void noordo()
    {
        if (noori == 0  )
        {
            nor_icon.SetActive(true);
            Nor_cheragh.SetActive(true);
            saye.SetActive(false);
             noori = 1;
        }
        else if(noori == 1)
        {
            nor_icon.SetActive(false);
            Nor_cheragh.SetActive(false);
            saye.SetActive(true);
            noori = 0;
        }
    }

        /// <summary>
        /// The only place the three movement animator flags are cleared.
        /// </summary>
        public void Stop()
    {
        _Animator.SetBool("run", false);
        _Animator.SetBool("walk", false);
        _Animator.SetBool("Sitwalk", false);
        Righter = false;
        Lefter = false;
    }
    public void Left()
    {
        Shot = false;
        Lefter = true;
        Righter = false;

    }


}
