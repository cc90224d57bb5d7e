using UnityEngine;

public class BTNkey : MonoBehaviour {

    /// <summary>
    /// Reference to the key Icon. 
    /// Inside button press show the key icon.
    /// </summary>
    public GameObject keyIcon;

    /// <summary>
    /// Shows the key icon.
    /// </summary>
    private void ShowKeyIcon() {
        // keyIcon must be assigned in the Inspector; repeated calls leave it active.
        keyIcon.SetActive(true);
    }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
