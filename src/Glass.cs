/*
 * Plays the "Glasses" animation when a collision arrives from a "Tir2", "Tir_Lizer", "Tir",
 * "Enfejar" or "Enfejar_mini" object. These are collision callbacks, so the other object needs a
 * non-trigger collider.
 */
using UnityEngine;

public class Glass : MonoBehaviour
{
    public Animator Self;
    void Start()
    {

    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Tir2")
        {
            Self.Play("Glasses");
        }
        if (other.gameObject.tag == "Tir_Lizer")
        {
            Self.Play("Glasses");
        }
        if (other.gameObject.tag == "Tir")
        {
            Self.Play("Glasses");
        }
        if (other.gameObject.tag == "Enfejar")
        {
            Self.Play("Glasses");
        }
        if (other.gameObject.tag == "Enfejar_mini")
        {
            Self.Play("Glasses");
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
