// Stand-in for the Adunion4Unity ad SDK, an ad service that can't be had here: it shows no ad,
// logs each call and keeps what was asked for where the host can read it.
using System.Collections.Generic;
using UnityEngine;

public class Adunion4Unity
{
	public static Adunion4Unity Instance { get; internal set; } = new Adunion4Unity ();

	public string handleName;
	public List<string> interstitialsShown = new List<string> ();
	public bool bannerShown;
	public int bannerPosition;

	public void setHandleName (string name)
	{
		Debug.Log ("Ads: handle name " + name);
		handleName = name;
	}

	public void showInterstitial (string id)
	{
		Debug.Log ("Ads: interstitial " + id);
		interstitialsShown.Add (id);
	}

	public void showBannerAd (int position)
	{
		Debug.Log ("Ads: banner shown at position " + position);
		bannerShown = true;
		bannerPosition = position;
	}

	public void closeBannerAd ()
	{
		Debug.Log ("Ads: banner closed");
		bannerShown = false;
	}
}
