/*
 * Holds several interaction sequences as coroutines. Most of them set InCutsean, play an Ixravia
 * animation, wait, change scene objects and return to InGame. Get and Get2 reveal the first or
 * second key from GetKey, Get3 toggles GetKey's lamp, sabz1 and Get5 swap girfaal for faal, and
 * Door plays the key animation and opens Darb. Get4 only shows Cutsen when ImagKlid is active. The
 * GetKey and GameManager lookups in Start must be done before any coroutine runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sendkey : MonoBehaviour
{
    public Animator Ixravia;
    public GameObject ImagKlid;
    public GameObject toch;
    public GameObject Wall;
    public GameObject Dar;
    private GetKey _GetKey;
    public Animator Darb;
    private GameManager _GameManager;
    public GameObject Key;
    public GameObject Cutsen;
    public GameObject faal;
    public GameObject girfaal;
    // Start is called before the first frame update
    void Start()
    {
        _GetKey = FindObjectOfType<GetKey>();
        _GameManager = FindObjectOfType<GameManager>();
    }
    public IEnumerator Get(){
        _GameManager.SetState(GameState.InCutsean);
        this.Ixravia.Play("Touh");
        yield return new WaitForSeconds(2f);
        _GetKey.Key1.SetActive(true);
        toch.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        _GameManager.SetState(GameState.InGame);
        // Deactivating this object also stops any other coroutine it is running, so this step
        // comes after the return to InGame.
        this.gameObject.SetActive(false);
        
    }

      public IEnumerator sabz1(){
         _GameManager.SetState(GameState.InCutsean);
        this.Ixravia.Play("Touh");
        yield return new WaitForSeconds(2f);
        faal.SetActive(true);
        girfaal.SetActive(false);
        // sabz1 leaves this object active, so it can run again.
        _GameManager.SetState(GameState.InGame);
        
      }
      public IEnumerator Get2(){
        _GameManager.SetState(GameState.InCutsean);
        this.Ixravia.Play("Touh");
        yield return new WaitForSeconds(2f);
        _GetKey.Key2.SetActive(true);
        Dar.SetActive(true);
        Wall.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        _GameManager.SetState(GameState.InGame);
        this.gameObject.SetActive(false);
        }
        public IEnumerator Get3(){
           _GameManager.SetState(GameState.InCutsean);
        this.Ixravia.Play("Touh");
        yield return new WaitForSeconds(2f);
        // The else-if re-tests the same flag, so the two branches act as a plain toggle: an active
        // lamp is hidden and a hidden one is shown.
        if(!_GetKey.Cherag.activeSelf){
        _GetKey.Cherag.SetActive(true);
        }
        else if(_GetKey.Cherag.activeSelf){
            _GetKey.Cherag.SetActive(false);
        }
        yield return new WaitForSeconds(1.5f);
        _GameManager.SetState(GameState.InGame);
        

        }
        public IEnumerator Get4(){
            // Without ImagKlid active, Get4 ends at once and changes nothing.
            if(ImagKlid.activeSelf)
               {
            Cutsen.SetActive(true);
            yield return new WaitForSeconds(1f);
            this.gameObject.SetActive(false);
               }
        }
         public IEnumerator Get5(){
           _GameManager.SetState(GameState.InCutsean);
        this.Ixravia.Play("Touh");
        yield return new WaitForSeconds(2f);
            _GetKey.Key2.SetActive(false);
            faal.SetActive(true);
        girfaal.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        _GameManager.SetState(GameState.InGame);
        this.gameObject.SetActive(false);

        }

        public IEnumerator Door(){
         _GameManager.SetState(GameState.InCutsean);
        this.Ixravia.Play("key");
        yield return new WaitForSeconds(3.5f);
        Wall.SetActive(false);
        Darb.Play("Darb");
        girfaal.SetActive(false);
        yield return new WaitForSeconds(1.5f);
        _GameManager.SetState(GameState.InGame);
        // Key and Dar are hidden only after the state is back to InGame. girfaal is set inactive
        // both before and after the wait, and this object stays active.
        Key.SetActive(false);
        Dar.SetActive(false);
        girfaal.SetActive(false);
        }
    
}
