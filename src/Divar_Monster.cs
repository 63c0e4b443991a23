/*
 * On an "Enfejar_P" trigger, if the Monster_bos's Gir is false, sets Gir and the matching animator
 * flag and plays "Divaroo". Once Gir is set, later hits here do nothing.
 */
using UnityEngine;

public class Divar_Monster : MonoBehaviour {

    Monster_bos _Monster_Bos;
    public Animator self;
    
	void Start ()
    {
        _Monster_Bos = FindObjectOfType<Monster_bos>();
	}
	
	void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag == "Enfejar_P" && !_Monster_Bos.Gir)
        {
            _Monster_Bos.Gir = true;
            _Monster_Bos.self.SetBool("Gir",true);
            self.Play("Divaroo");
        }
    }
	
	void Update ()
    {
		
	}
}
