using UnityEngine;

/// <summary>
/// Spawns Bullet at Loc each time add goes past 1.4.
/// </summary>
public class NPC_bullet : MonoBehaviour
{	

	public Transform Loc;
	public GameObject Bullet;

	public float add;
	// Start is called before the first frame update
	void Start()
	{
		add = 1;
	}

	// Update is called once per frame
	void Update()
	{
		add +=0.1f;
		// This is frame-based, not time-based. Steps of 0.1 from 1 pass 1.4 after about 5 frames,
		// so the fire rate depends on frame rate.
		if(add > 1.4)
		{
			Instantiate(Bullet, Loc.position, Quaternion.identity);
			add = 1;
		}
		
	}
}
