/*
 * Every frame, reads the saved Save value (default 0) and plays an animator state chosen by range.
 * Values 0–3 play "0", 4–7 play "1", 8–9 play "2", 10–11 play "3", 12–15 play "4", 16–17 play "5",
 * 18–21 play "6", 22–25 play "7", 26–28 play "8", 29 plays "9", and 30 or more play "10". For
 * example, Save 13 falls in 12–15 and plays "4". A negative value matches no check and plays
 * nothing.
 */
using UnityEngine;

public class Daesad : MonoBehaviour
{

    public Animator self;
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

  
  
    // Update is called once per frame
    void Update()
    {
          // The checks are separate ifs that each re-read PlayerPrefs, but their values never
          // overlap, so at most one Play runs per frame.
          if(PlayerPrefs.GetInt("Save",0)==0){
            self.Play("0");
        }
          if(PlayerPrefs.GetInt("Save",0)==1){
            self.Play("0");
        }
         if(PlayerPrefs.GetInt("Save",0)==2){
            self.Play("0");
        }
          if(PlayerPrefs.GetInt("Save",0)==3){
            self.Play("0");
        }
        if(PlayerPrefs.GetInt("Save",0)==4){
            self.Play("1");
        }
         if(PlayerPrefs.GetInt("Save",0)==5){
            self.Play("1");
        }
          if(PlayerPrefs.GetInt("Save",0)==6){
            self.Play("1");
        }
          if(PlayerPrefs.GetInt("Save",0)==7){
            self.Play("1");
        }
         if(PlayerPrefs.GetInt("Save",0)==8){
            self.Play("2");
        }
          if(PlayerPrefs.GetInt("Save",0)==9){
            self.Play("2");
        }
           if(PlayerPrefs.GetInt("Save",0)==10){
            self.Play("3");
        }
         if(PlayerPrefs.GetInt("Save",0)==11){
            self.Play("3");
        }
          if(PlayerPrefs.GetInt("Save",0)==12){
            self.Play("4");
        }
         if(PlayerPrefs.GetInt("Save",0)==13){
            self.Play("4");
        }
          if(PlayerPrefs.GetInt("Save",0)==14){
            self.Play("4");
        }
          if(PlayerPrefs.GetInt("Save",0)==15){
            self.Play("4");
        }
            if(PlayerPrefs.GetInt("Save",0)==16){
            self.Play("5");
        }
         if(PlayerPrefs.GetInt("Save",0)==17){
            self.Play("5");
        }
         if(PlayerPrefs.GetInt("Save",0)==18){
            self.Play("6");
        }
         if(PlayerPrefs.GetInt("Save",0)==19){
            self.Play("6");
        }
          if(PlayerPrefs.GetInt("Save",0)==20){
            self.Play("6");
        }
          if(PlayerPrefs.GetInt("Save",0)==21){
            self.Play("6");
        }
           if(PlayerPrefs.GetInt("Save",0)==22){
            self.Play("7");
        }
         if(PlayerPrefs.GetInt("Save",0)==23){
            self.Play("7");
        }
          if(PlayerPrefs.GetInt("Save",0)==24){
            self.Play("7");
        }
          if(PlayerPrefs.GetInt("Save",0)==25){
            self.Play("7");
        }
          if(PlayerPrefs.GetInt("Save",0)==26){
            self.Play("8");
        }
           if(PlayerPrefs.GetInt("Save",0)==27){
            self.Play("8");
        }
         if(PlayerPrefs.GetInt("Save",0)==28){
            self.Play("8");
        }
            // 29 is the only value that maps to state "9".
            if(PlayerPrefs.GetInt("Save",0)==29){
            self.Play("9");
        }
               if(PlayerPrefs.GetInt("Save",0)==30){
            self.Play("10");
        }
         // Every value above 30 stays on state "10", so no higher state is reached.
         if(PlayerPrefs.GetInt("Save",0)>30){
         self.Play("10");
        }
        
    }
}
