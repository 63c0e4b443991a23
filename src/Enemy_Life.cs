/*
 * Tracks an enemy's Life, scaled at start by the saved Hardnes setting and lowered by bullets,
 * lasers and explosions from trigger and collision callbacks. Update turns Life at or below zero
 * into a kill. It adds to GameManager's enemy_dead, disables itself, spawns Die and any drops,
 * shakes the camera for Big enemies and destroys the object. Asib and asibi form a half-second
 * window in which trigger explosions damage only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enemy_Life : MonoBehaviour
{
    private Power_Player _power;
    public GameObject par;
    public bool pash;
    public bool giyah;
    public float Life;
    public GameObject Atash;
    public GameObject Red;
    public GameObject Die;
    public GameObject tikeha;
    public GameObject explor;
    public GameObject bepach;
    public Transform Makan;
    public bool Asib;
    public bool Big;
    public bool mother;
    private Camera_Manager _Camera;
    private GameManager _Gamemanager;
    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset Hardnes leaves Life
        // unchanged. A non-Big enemy with Life 100 starts at 120 on Hardnes 1 and at 95 on Hardnes
        // 2.
        if (PlayerPrefs.GetInt("Hardnes") == 2)
        {
            if (Big)
                Life -= 15;
            else
                Life -= 5;
        }
        if (PlayerPrefs.GetInt("Hardnes") == 0)
        {
            Life = Life;
        }
        else if (PlayerPrefs.GetInt("Hardnes") == 1)
        {
            if (Big)
                Life += 40;
            else
                Life += 20;
        }
        _Camera = FindObjectOfType<Camera_Manager>();
        _Gamemanager = FindObjectOfType<GameManager>();
        // Asib starts true so the first trigger explosion can land.
        Asib = true;
    }
    public IEnumerator asibi()
    {
        yield return new WaitForSeconds(0.5f);
        Asib = true;
        // Update starts a copy each frame while Asib is false; the first to end stops the rest,
        // so none of them cuts the next window short.
        StopCoroutine("asibi");
    }
    // Update is called once per frame
    void Update()
    {
        if (!Asib)
        {
            StartCoroutine("asibi");
        }
        // Life reaches exactly 0 through the killer and Leh_kon tags or when hits add up evenly,
        // such as 30 minus three Tir hits of 10. Only this path spawns the pash and giyah drops.
        if (Life == 0)
        {
            if (pash)
            {
                Instantiate(par, Makan.position, Quaternion.identity);
            }
            if(giyah)
            {
                Instantiate(tikeha, Makan.position, Quaternion.identity);
                Instantiate(tikeha, Makan.position, Quaternion.identity);
            }
            _Gamemanager.enemy_dead+=1;
            enabled = false;
            Instantiate(Die, Makan.position, Quaternion.identity);
            Destroy(this.gameObject, 0.01f);
            if (Big)
            {
                _Camera.Tekon = true;
            }
            if (mother)
            {
                Instantiate(tikeha, Makan.position, Quaternion.identity);
                Instantiate(explor, Makan.position, Quaternion.identity);
                mother= false;
            }
            
        }
        // An overshoot lands here, such as 25 minus three Tir hits giving -5. This path destroys
        // after 0.1 seconds instead of 0.01.
        if(Life < 0)
        {
            _Gamemanager.enemy_dead += 1;
            // Disabling this script keeps either branch from counting the kill again before the
            // delayed Destroy.
            enabled = false;
            Life = 0;
            Instantiate(Die, Makan.position, Quaternion.identity);
            Destroy(this.gameObject, 0.1f);
            if (Big)
            {
                _Camera.Tekon = true;
            }
            if (mother)
            {
                Instantiate(tikeha, Makan.position, Quaternion.identity);
                Instantiate(explor, Makan.position, Quaternion.identity);
                mother = false;
            }

        }

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "killer")
        {
            Life = 0;
            Instantiate(Atash, Makan.position, Quaternion.identity);
        }
        if (other.gameObject.tag == "bomb")
        {
            // The bomb tag deals no damage. It only sets Zart on the Power_Player found in the
            // scene.
            _power = FindObjectOfType<Power_Player>();
            if (!_power.Zart)
            {
                _power.Zart = true;
            }

        }
        if (other.gameObject.tag == "Enfejar_Power")
        {
            Life -= 60;
            // Toggling Red off and on re-enables it, so the hit flash reactivates even while it is
            // still showing.
            Red.SetActive(false);
            Red.SetActive(true);
            Instantiate(Atash, Makan.position, Quaternion.identity);
        }
        if (other.gameObject.tag == "Tir")
        {
            Destroy(other.gameObject);
            Life -= 10;
            Red.SetActive(false);
            Red.SetActive(true);
            Instantiate(Atash, Makan.position, Quaternion.identity);
        }
        if (other.gameObject.tag == "Leh_kon")
        {
            Life = 0;
            Instantiate(Atash, Makan.position, Quaternion.identity);
            Instantiate(bepach, Makan.position, Quaternion.identity);

        }
        if (other.gameObject.tag == "Enfejar")
        {
            // Trigger explosions check Asib, so repeated Enfejar contacts within 0.5 seconds cost
            // Life once. Explosions that arrive as collisions skip this check and destroy the
            // explosion object.
            if (Asib)
            {
                Life -= 50;
                Asib = false;
            }

        }
        if (other.gameObject.tag == "Enfejar_mini")
        {
            if (Asib)
            {
                Life -= 30;
                Asib = false;
            }
        }
    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "bomb")
        {
            _power = FindObjectOfType<Power_Player>();
            if (!_power.Zart)
            {
                _power.Zart = true;
            }
        }
        if (other.gameObject.tag == "Tir")
        {
            Life -= 10;
            Destroy(other.gameObject);
            Red.SetActive(false);
            Red.SetActive(true);
            Instantiate(Atash, Makan.position, Quaternion.identity);
        }
        if (other.gameObject.tag == "Tir_Lizer")
        {
            Life -= 50;
            Destroy(other.gameObject);
            Red.SetActive(false);
            Red.SetActive(true);
            Instantiate(Atash, Makan.position, Quaternion.identity);
        }
        if (other.gameObject.tag == "Enfejar")
        {
            Life -= 50;
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Enfejar_mini")
        {
            Life -= 30;
            Destroy(other.gameObject);
        }

    }
}
