using UnityEngine;

/// <summary>
/// On the Player; RecoverPower and UpdateMapState look it up.
/// </summary>
public class PlayerInventory : MonoBehaviour {
}
