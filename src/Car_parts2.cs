/*
 * Car part pickup that shows the model for the next part due, read from Car_Parts.tedad at Start;
 * touching the player sets Car_Parts.faal and removes the pickup.
 */
using UnityEngine;

public class Car_parts2 : MonoBehaviour
{
    private Car_Parts _car;
    public GameObject part1;
    public GameObject part2;
    public GameObject  part3;
    // Start is called before the first frame update
    void Start()
    {
        // Uses whichever Car_Parts is found first. tedad 0 shows part1, 1 shows part2, 2 shows
        // part3, and 3 or more shows none.
        _car = FindObjectOfType<Car_Parts>();
        if(_car.tedad == 0)
        {
            part1.SetActive(true);
        }
        else if(_car.tedad == 1)
        {
            part2.SetActive(true);
        }
        else if(_car.tedad == 2)
        {
            part3.SetActive(true);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            _car.faal = true;
            Destroy(gameObject, 0.01f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
