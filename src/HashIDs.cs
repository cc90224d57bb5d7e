using UnityEngine;

/// <summary>
/// On the GameController; RecoverPower looks it up.
/// </summary>
public class HashIDs : MonoBehaviour {
}
