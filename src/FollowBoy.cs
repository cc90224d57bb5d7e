using UnityEngine;

/// <summary>
/// The companion: once followboystate() is called it moves toward the player each frame.
/// </summary>
public class FollowBoy : MonoBehaviour {

	// Units per second.
	public float speed = 2f;
	GameObject player;
	bool following = false;

	void Awake () {
		player = GameObject.FindGameObjectWithTag ("Player");
	}

	public void followboystate () {
		following = true;
	}

	void Update () {
		if (following) {
			transform.position = Vector3.MoveTowards (transform.position, player.transform.position, speed * Time.deltaTime);
		}
	}
}
