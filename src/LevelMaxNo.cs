using UnityEngine;

/// <summary>
/// Both callbacks are empty, so this component has no effect.
/// </summary>
public class LevelMaxNo : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
