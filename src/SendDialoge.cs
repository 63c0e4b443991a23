/*
 * Each SND call writes the next line of MyDialoge into Getdialog's text box and wraps Namber back
 * to 0 after the last line.
 */
using UnityEngine;

public class SendDialoge : MonoBehaviour
{
   private int Namber;
   public string[] MyDialoge;
   private Getdialog _Getdialog;
    // Start is called before the first frame update
    void Start()
    {
        _Getdialog = FindObjectOfType<Getdialog>();
    }


    public void SND(){
        if(Namber < MyDialoge.Length){
        _Getdialog.TxtBox.text = MyDialoge[Namber];
        Namber++;
        if(Namber >= MyDialoge.Length){
            Namber=0;
        }
    }
        // Stopping and restarting ShowDialog keeps the box up for two full seconds from this call.
        // It is shown even when MyDialoge is empty.
        _Getdialog.StopCoroutine("ShowDialog");
       _Getdialog.StartCoroutine("ShowDialog");
    }
}
