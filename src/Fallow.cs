using UnityEngine;

public class Fallow : MonoBehaviour
{
   public Transform Target;
   public float Speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is a per-frame Lerp fraction clamped to 0 to 1, so the result depends on frame
        // rate. 1 snaps to the target and 0 never moves.
        transform.position=new Vector3(Mathf.Lerp(transform.position.x,Target.position.x,Speed),
        Mathf.Lerp(transform.position.y,Target.position.y,Speed),transform.position.z);
    }
}
