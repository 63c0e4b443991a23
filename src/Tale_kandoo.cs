using UnityEngine;

public class Tale_kandoo : MonoBehaviour
{
    public Animator self;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Sets the "1" flag once on Player entry; nothing here clears it.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            self.SetBool("1", true);
        }
    }
}
