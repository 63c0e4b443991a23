using UnityEngine;

public class Fast_Move : MonoBehaviour
{   
    private Player _Player;
	void OnTriggerEnter2D(Collider2D other)
	{
	}
    void Start()
    {
        // Caches the first Player found. This is null if no Player exists at start.
        _Player = FindObjectOfType<Player>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
