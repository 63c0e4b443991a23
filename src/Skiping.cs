using UnityEngine;

public class Skiping : MonoBehaviour
{
   public Animator self;
   public int add;
   public GameObject Skip_Box;
    // Start is called before the first frame update
    void Start()
    {
        add=1;
    }

    /// <summary>
    /// Flips between animator flags "1" and "2" on each call.
    /// </summary>
    public void toch(){
        if(add==1){
       self.SetBool("1",true);
       self.SetBool("2",false);
       add++;
        }
        else if(add==2){
             self.SetBool("2",true);
        self.SetBool("1",false);
        add=1;
        }
    }
    public void Skipit(){
        Skip_Box.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
