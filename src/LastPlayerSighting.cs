using UnityEngine;

/// <summary>
/// On the GameController: where the player was last seen by a CCTV camera.
/// </summary>
public class LastPlayerSighting : MonoBehaviour {

	public Vector3 position;
}
