/*
 * Damage zone on the boss. It lowers bos_life.Boos_Life on bomb and Tir hits. A Hiter hit while
 * the boss sleeps (khab) raises Die_level and runs bidar, which plays the wake-up sequence and
 * then returns bos_life to its Raftar routine. sar marks the head zone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class life_dast : MonoBehaviour
{

    public GameObject red_blod;
    public GameObject seda_die;
    public Animator bos;
    public bool sar;
    private bos_life _bos_life;
    public GameObject Red;
    public GameObject Atash;
    public GameObject khoon;
    public GameObject Red2;
    public Transform Makan;
    private Power_Player _power;
    // Start is called before the first frame update
    void Start()
    {
        _bos_life = FindObjectOfType<bos_life>();
        _power = FindObjectOfType<Power_Player>();
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "bomb")
        {
            // Looked up again on each hit. Setting Zart here means a bomb hit counts only while
            // Zart is clear.
            _power = FindObjectOfType<Power_Player>();
            if (!_power.Zart)
            {
                _power.Zart = true;
                _bos_life.Boos_Life -= 15;
                Red.SetActive(false);
                Red.SetActive(true);
            }
        }

        if (!sar)
        {
            if (other.gameObject.tag == "Tir")
            {
                // Tir hits only hurt while the boss is awake; during khab this script leaves the
                // projectile alone.
                if (!_bos_life.khab)
                {
                    _bos_life.Boos_Life -= 2.5f;
                    Destroy(other.gameObject);
                    Red.SetActive(false);
                    Red.SetActive(true);
                    Instantiate(Atash, Makan.position, Quaternion.identity);

                }

            }

            if (other.gameObject.tag == "Hiter")
            {
                if (_bos_life.khab)
                {
                    _bos_life.Die_level++;
                    red_blod.SetActive(false);
                    red_blod.SetActive(true);
                    _bos_life.khab = false;
                }


                // bidar and the khab bool reset run on every Hiter hit, not only when the boss was
                // asleep.
                StartCoroutine("bidar");
                bos.SetBool("khab", false);

            }
        }


        if (sar)
        {
            if (other.gameObject.tag == "Tir")
            {
                if (!_bos_life.khab)
                {
                    // The head takes 5 per Tir hit, twice the body's 2.5, and it also flashes
                    // Red2.
                    _bos_life.Boos_Life -= 5;
                    Destroy(other.gameObject);
                    Red.SetActive(false);
                    Red.SetActive(true);

                    Red2.SetActive(false);
                    Red2.SetActive(true);
                    Instantiate(Atash, Makan.position, Quaternion.identity);

                }

            }
        }


    }


    public IEnumerator bidar()
    {


        if (_bos_life.Die_level == 1)
        {
            // zakhm1 shows only after the first Die_level step.
            _bos_life.zakhm1.SetActive(true);
        }

        // Each red overlay is switched off and then on so it starts over even if it is still
        // active.
        _bos_life.red_sar.SetActive(false);
        _bos_life.red_dahan.SetActive(false);
        _bos_life.red_body.SetActive(false);
        _bos_life.red_sar.SetActive(true);
        _bos_life.red_dahan.SetActive(true);
        _bos_life.red_body.SetActive(true);
        khoon.SetActive(false);
        khoon.SetActive(true);


        _bos_life.Self.SetBool("wake", true);
        _bos_life.khab = false;
        yield return new WaitForSeconds(1);
        seda_die.SetActive(false);
        seda_die.SetActive(true);
        // The wake pose lasts 22 s in all. Then khabindan is stopped and Raftar is started by name
        // on bos_life, so both run on that object rather than this one.
        yield return new WaitForSeconds(21);
        _bos_life.Self.SetBool("wake", false);
        _bos_life.StopCoroutine("khabindan");
        _bos_life.StartCoroutine("Raftar");


    }

    // Update is called once per frame
    void Update()
    {

    }
}
