/*
 * Starts one of two Penta animations at random and switches animations when a tagged trigger
 * enters.
 */
using UnityEngine;

public class Pentaz : MonoBehaviour
{
    private Animator _Animator;
    public int Randomi;
    // Start is called before the first frame update
    void Start()
    {
        _Animator = gameObject.GetComponent<Animator>();
        // The integer range 1 to 3 leaves out 3, so only the two cases below occur; each plays
        // Penta_0 or Penta_1 and sets the "1" bool to match.
        Randomi = Random.Range(1,3);

        switch (Randomi)
        {
            case 1:
                _Animator.SetBool("1",true);
                _Animator.Play("Penta_0");

            break;

            case 2:
                _Animator.SetBool("1",false);
                _Animator.Play("Penta_1");

            break;
          

            
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Light")
        {
            _Animator.Play("Penta_2");
        }

        if (other.gameObject.tag == "Zip")
        {
            _Animator.Play("Penta_3");
        }
    }
}
