using UnityEngine;

public class tochsabz : MonoBehaviour
{
   private Animator _Animator;
    // Start is called before the first frame update
    void Start()
    {
        _Animator=GetComponent<Animator>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Sets the "dast" animator flag while a collider tagged "Ixravia" is inside.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other){
        if(other.tag=="Ixravia"){
            _Animator.SetBool("dast",true);
        }
    }
    void OnTriggerExit2D(Collider2D other){
        if(other.tag=="Ixravia"){
            _Animator.SetBool("dast",false);
        }
    }
}
