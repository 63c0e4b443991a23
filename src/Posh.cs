using UnityEngine;

/// <summary>
/// Gives the body a fixed launch velocity once at start; later motion is left to physics.
/// </summary>
public class Posh : MonoBehaviour
{
    public int Xforce;
    public int Yforce;
    private Rigidbody2D _Rigidbody;
    // Start is called before the first frame update
    void Start()
    {
        _Rigidbody = GetComponent<Rigidbody2D>();
        _Rigidbody.velocity = new Vector2(Xforce, Yforce);
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
