using UnityEngine;

public class Fallow2 : MonoBehaviour
{
   public Transform Target;
   public float Speed;
   public float fasele;
   private Player _Player;
    // Start is called before the first frame update
    void Start()
    {
        _Player = FindObjectOfType<Player>();
    }

    // Update is called once per frame
    void Update()
    {
        // fasele is added after the Lerp, so the x offset shifts the object a further fasele each
        // frame.
        transform.position=new Vector3(Mathf.Lerp(transform.position.x,_Player.location_enemy.position.x,Speed)+fasele,
        Mathf.Lerp(transform.position.y,_Player.location_enemy.position.y,Speed),transform.position.z);
    }
}
