using UnityEngine;

public class Camera_Car : MonoBehaviour
{
    public Animator Camera_car;
    public bool tekon;
    public int lenz;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // One-shot flags: each is cleared as soon as its animation is played, so setting it again
        // replays it.
        if (tekon)
        {
            tekon = false;
            Camera_car.Play("tekon");
        }

        // lenz 1 or 2 picks a camera animation; other values are ignored and kept.
        if (lenz == 1)
        {
            Camera_car.Play("1");
            lenz = 0;
        }
        if (lenz == 2)
        {
            Camera_car.Play("2");
            lenz = 0;
        }
    }
}
