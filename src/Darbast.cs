using UnityEngine;

public class Darbast : MonoBehaviour
{
    public GameObject red;
    public int Add_shot;
    public int Teddad;
    public Animator Self;
    void Start()
    {

    }
    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "Tir_Lizer")
        {
            // A laser hit sets the count to the threshold, so the collapse plays in this
            // frame's Update.
            Add_shot = Teddad;
        }
        if (other.gameObject.tag == "Tir")
        {
            Add_shot++;
            red.SetActive(false);
            red.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The count resets after playing. With Teddad at 0 or below, the animation restarts every
        // frame.
        if (Add_shot == Teddad || Add_shot > Teddad)
        {
            Self.Play("Darbast");
            Add_shot = 0;
        }
    }
}
