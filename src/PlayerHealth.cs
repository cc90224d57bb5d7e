using UnityEngine;

/// <summary>
/// On the Player. At 0 health the player dies and the level starts again.
/// </summary>
public class PlayerHealth : MonoBehaviour {

	public float health = fullHealth;
	const float fullHealth = 100f;

	// The recovery room raises health, never above full.
	public void RecoverpowersHouse(float amount){
		health += amount;
		if (health > fullHealth) {
			health = fullHealth;
		}
	}

	// An open map lowers health.
	public void InHurtRoom(float amount){
		health -= amount;
	}

	// Checked each frame, since the spike wall sets health to 0 directly.
	void Update () {
		if (health <= 0f) {
			// AdGameObject shows the role-reset ad when the level has loaded again.
			AdGameObject.roleIeDead = true;
			Application.LoadLevel (Application.loadedLevel);
		}
	}
}
