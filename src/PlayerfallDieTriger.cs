using UnityEngine;

public class PlayerfallDieTriger : MonoBehaviour
{
    public GameObject player;
    public GameObject playerTemp;
    public int levelscene;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        // Reacts only to the object assigned as playerTemp, not player, then reloads levelscene.
        if (other.gameObject == playerTemp)
        {
            Debug.Log("11111111111");
            Application.LoadLevel(levelscene);
        }
    }
}
