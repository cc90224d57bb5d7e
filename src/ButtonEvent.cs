/*
 * Drives the level select screen: Start shows the banner ad and unlocks the level buttons up to
 * the last reached level, ChangeNextScenes records the chosen level and loads the next scene, and
 * UIanimation plays the main menu transition.
 */
using UnityEngine;

public class ButtonEvent : MonoBehaviour
{
	public string strNextScencesName;
	public GameObject MSKobject;
	public OpenLevelbtn[] btns;
	public GameObject UIzhujiemian;

	void Start ()
	{
		AdGameObject.ShowBannerAD ();
		// With Sysconfig.lastLevel at 2, buttons 0, 1 and 2 get state 1 and the rest get state 0.
		for (int i = 0; i < btns.Length; i++) {
			if (i <= Sysconfig.lastLevel) {
				btns [i].state = 1;
			} else {
				btns [i].state = 0;
			}
		}



	}

	public void ChangeNextScenes (int btnid)
	{
		// Ids beyond the last reached level are ignored, so locked buttons do nothing.
		if (btnid > Sysconfig.lastLevel) {
			return;
		}
		// Button 3 stores "level3"; the scene loaded next is always strNextScencesName, so that
		// scene must read the stored name.
		string lastname = "level" + btnid;
		Sysconfig.lastLevelName = lastname;
		Application.LoadLevel (strNextScencesName);

	}
	public void UIanimation ()
	{
		MSKobject.SetActive (true);
		GetComponent<Animation> ().Play ("zhujiemian");
		Destroy (UIzhujiemian, 7.0f);
		AdGameObject.CloseBannerAD ();

	}
}
