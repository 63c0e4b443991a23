/*
 * On start, plays state 1 on self when the Tar_pich found in the scene has ok set, and plays state
 * 1-2 otherwise.
 */
using UnityEngine;

public class animator_tig : MonoBehaviour
{
    public Animator self;
    public GameObject one;
    Tar_pich _tar;
    void Start()
    {
        _tar = FindObjectOfType<Tar_pich>();

        if (_tar.ok == false)
        {
            self.Play("1-2");
        }
        else
        {
            self.Play("1");
        }
    }

    void Update()
    {
        
    }
}
