using UnityEngine;

public class enemy_fllow : MonoBehaviour {

    public Transform Target;
    public float Speed;
    public float X_pos;

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Speed is a per-frame Lerp fraction, e.g. 0.1 closes a tenth of the gap each frame; X_pos
        // is added after the Lerp as a constant horizontal offset.
        transform.position = new Vector3(Mathf.Lerp(transform.position.x, Target.position.x, Speed)+X_pos,
                                        Mathf.Lerp(transform.position.y, Target.position.y, Speed), transform.position.z);
	}
}
