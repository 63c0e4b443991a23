/*
 * Each frame moves this object a fraction Speed of the remaining x and y distance toward Target
 * and keeps its z. For example, Speed 0.1 closes 10% per frame, and 1 or more snaps to Target
 * because Lerp clamps t.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fallow1 : MonoBehaviour
{

    public Transform Target;      
    public float Speed;           
    void Start ()
    {

	}

	void Update ()
    {
        transform.position = new Vector3
        (
            Mathf.Lerp (transform.position.x, Target.position.x, Speed),
            Mathf.Lerp (transform.position.y, Target.position.y, Speed),        
            transform.position.z
        );
	}
}
