/*
 * Runs an explosive barrel. Each "Tir" hit raises Add_shot and flashes red. Blasts, hazards and
 * enemy shots set Add_shot straight to Teddad. Reaching Teddad shows smoke, and Zart explodes the
 * barrel 2 seconds later with a camera shake through Camera_Manager.Tekon. Going past Teddad, or
 * being hit by a power blast, explodes it immediately with no shake.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fire_butel : MonoBehaviour
{
    public int Add_shot;
    public GameObject Enfejar, Dood, red, Bokhar;
    public Transform Makan;
    Camera_Manager _Camera;
    /// <summary>
    /// Fuse stops Update from starting Zart again on later frames while Add_shot stays at Teddad.
    /// </summary>
    bool Fuse;
    public int Teddad;
    void Start()
    {
        _Camera = FindObjectOfType<Camera_Manager>();
        Add_shot = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Reaching Teddad lights one fuse; Zart destroys the barrel when it ends.
        if (Add_shot == Teddad && !Fuse)
        {
            Fuse = true;
            Bokhar.SetActive(true);
            StartCoroutine("Zart");
        }
        // Going past the threshold skips the fuse and the camera shake, and blows up once.
        if(Add_shot > Teddad)
        {
            enabled = false;
            Bokhar.SetActive(false);
            Instantiate(Enfejar, Makan.position, Quaternion.identity);
            Instantiate(Dood,Makan.position,Quaternion.identity);
            Destroy(gameObject,0.01f);
        }
    }
    public IEnumerator Zart(){
        yield return new WaitForSeconds(2);
        Bokhar.SetActive(false);
            Instantiate(Enfejar, Makan.position, Quaternion.identity);
            Instantiate(Dood,Makan.position,Quaternion.identity);
            Destroy(gameObject,0.01f);
             _Camera.Tekon = true;
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        // A power blast ignores the count and the fuse and explodes on contact.
        if(other.gameObject.tag == "Enfejar_Power")
        {
            Bokhar.SetActive(false);
            Instantiate(Enfejar, Makan.position, Quaternion.identity);
            Instantiate(Dood,Makan.position,Quaternion.identity);
            Destroy(gameObject,0.01f);
        }
        if (other.gameObject.tag == "Tir")
        {
            Add_shot++;
            // Turning red off and back on gives it a new activation on every hit.
            red.SetActive(false);
            red.SetActive(true);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Enfejar"){
            // These set the count to exactly Teddad, so they take the fused 2-second path with the
            // shake. Example: with Teddad 3, if the fuse is lit and a "Tir" then lands, Add_shot
            // becomes 4 and the next Update explodes the barrel at once.
            Add_shot = Teddad;
        }
         if(other.gameObject.tag == "Zamin_khar"){
            Add_shot = Teddad;
        }
        if(other.gameObject.tag == "Hiter"){
            Add_shot = Teddad;
        }
        if(other.gameObject.tag == "Enemy_shot1")
        {
            Add_shot = Teddad;
            Destroy(other.gameObject,0.01f);
        }
        if(other.gameObject.tag == "Enfejar_mini"){
            Add_shot = Teddad;
        }
    }
}
