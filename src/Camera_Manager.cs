/*
 * Plays one-shot animations on request: setting Tekon plays "Tekan" on the Cam animator once, and
 * setting Lenz to 1, 2, 3 or 4 plays the matching clip on this object's animator before Lenz drops
 * back to 0.
 */
using UnityEngine;

public class Camera_Manager : MonoBehaviour
{
    private Animator _Animator;
    public float Lenz;
    public bool Tekon;
    public Animator Cam;
    // Use this for initialization
    void Start()
    {
        _Animator = GetComponent<Animator>();
        Lenz = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (Tekon)
        {
            Cam.Play("Tekan");
            Tekon = false;
        }
        if (Lenz == 1)
        {
            _Animator.Play("Z1");
        }
        if (Lenz == 2)
        {
            _Animator.Play("Z1_2");
        }
        if (Lenz == 3)
        {
            _Animator.Play("Out1");
        }
        if (Lenz == 4)
        {
            _Animator.Play("Out1_2");
        }
        if (Lenz > 0)
        {
            Lenz = 0;
        }

    }
}
