/*
 * Shows the banner ad while this object is enabled, closing it on disable or destroy.
 */
using UnityEngine;

public class BannerAd : MonoBehaviour {

	void OnEnable () {


		AdGameObject.ShowBannerAD ();
	}
	
	void OnDisable () {

		AdGameObject.CloseBannerAD ();
	}

	void OnDestroy () {

		AdGameObject.CloseBannerAD ();
	}
}
