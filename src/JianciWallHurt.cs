using UnityEngine;

public class JianciWallHurt : MonoBehaviour
{
    public GameObject player;
    public PlayerHealth playershealth;

    public AudioSource wallhurt;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject == player)
        {
            wallhurt.GetComponent<AudioSource>().Play();
            // Zero rather than a deduction, so one touch kills whatever health remains.
            playershealth.health = 0;
        }
    }

}
