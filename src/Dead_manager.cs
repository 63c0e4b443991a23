using UnityEngine;

public class Dead_manager : MonoBehaviour
{
    private GameManager _gamemanager;
    public int dead;
    public bool spider;
    public GameObject Rooming;
    // Start is called before the first frame update
    void Start()
    {
        _gamemanager = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Shows Rooming only when spider is set and the enemy_dead count is exactly 1.
        dead=_gamemanager.enemy_dead;
        if(spider){
            if(dead==1){
                Rooming.SetActive(true);
            }
        }
    }
}
