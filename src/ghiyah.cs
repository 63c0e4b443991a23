/*
 * Sets the hit animator bool while a Player-tagged collider is inside this trigger and clears it
 * when that collider leaves.
 */
using UnityEngine;

public class ghiyah : MonoBehaviour
{
    public Animator self;
    void Start()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            self.SetBool("hit", true);
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            self.SetBool("hit", false);
        }
    }
    void Update()
    {
        
    }
}
