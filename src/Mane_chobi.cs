/*
 * When an "Enfejar" trigger touches this object, it spawns Chobi at Loc1, removes itself after
 * 0.01 seconds and sets the camera shake flag on the Camera_Manager found in Start.
 */
using UnityEngine;

public class Mane_chobi : MonoBehaviour
{
    public GameObject Chobi;
    public Transform Loc1, Loc2;
    Camera_Manager _Camera;
    void Start()
    {
        _Camera = FindObjectOfType<Camera_Manager>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Enfejar")
        {
            Instantiate(Chobi, Loc1.position, Quaternion.identity);
            Destroy(gameObject, 0.01f);
            _Camera.Tekon = true;
        }
    }
}
