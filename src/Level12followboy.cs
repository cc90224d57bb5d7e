using UnityEngine;

public class Level12followboy : MonoBehaviour {
    public FollowBoy followme;
	// Use this for initialization
	void Start () {
        // Called once when the level loads, before this script's first Update.
        followme.followboystate();

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
