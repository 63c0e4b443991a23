using UnityEngine;

public class Sound_Roundom : MonoBehaviour
{
    public GameObject Sound1;
    public GameObject Sound2;
    public GameObject Sound3;
    public int Randomi;
    // Start is called before the first frame update
    void Start()
    {
        // The integer Range upper bound is exclusive, so this picks 1, 2 or 3. Toggling off then
        // on restarts that sound.
        Randomi= Random.Range(1,4);
        switch(Randomi){
            case 1:
            Sound1.SetActive(false);
            Sound1.SetActive(true);
            break;
              case 2:
            Sound2.SetActive(false);
            Sound2.SetActive(true);
            break;
              case 3:
            Sound3.SetActive(false);
            Sound3.SetActive(true);
            break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
