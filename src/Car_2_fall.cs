using UnityEngine;

public class Car_2_fall : MonoBehaviour
{
    public Animator self;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only an "Enfejar" trigger knocks this car over; its animation has no guard, so repeat
        // hits replay it.
        if (other.tag == "Enfejar")
        {
            self.Play("car2");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
