using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Bomb that detonates either on touching the player or after Timing seconds, whichever comes
/// first, spawning fire_pac and Explor at Loc.
/// </summary>
public class Bomb_Egg : MonoBehaviour
{
    public float Timing;
    public bool Baldar;
    public GameObject Explor;
    public GameObject fire_pac;
    public Transform Loc;

    private Rigidbody2D _Rigidbody;
    public int shot_forcex;
    public int shot_forcey;
    // Start is called before the first frame update
    void Start()
    {
        _Rigidbody = GetComponent<Rigidbody2D>();
        // The coroutine reads shot_forcex and shot_forcey before its first yield, so set them first.
        shot_forcex = -20;
        shot_forcey = -15;
        StartCoroutine("St");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Instantiate(fire_pac, Loc.position, Quaternion.identity);
            Instantiate(Explor, Loc.position, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
    public IEnumerator St()
    {
        if(Baldar)
            _Rigidbody.velocity = new Vector2(shot_forcey,shot_forcex);
        yield return new WaitForSeconds(Timing);
            Instantiate(fire_pac, Loc.position, Quaternion.identity);
            Instantiate(Explor, Loc.position, Quaternion.identity);
            Destroy(this.gameObject);
        
    }
}
