using UnityEngine;

public class Skip_Start : MonoBehaviour
{
    public Animator Self;
    // Start is called before the first frame update
    void Start()
    {
        
    }

 /// <summary>
 /// Jumps the animator to state "11".
 /// </summary>
 public void Skip_it(){
     Self.Play("11");
 }
    // Update is called once per frame
    void Update()
    {
        
    }
}
