using UnityEngine;
using Xunit;

public class AdTests : GameTest
{
	[Fact]
	public void FirstLaunchShowsNothingThenOneThenThree ()
	{
		Make ("AdObject").AddComponent<AdGameObject> ();
		Assert.Equal ("AdObject", Ads.handleName);
		Engine.Frame (0.1f);
		Assert.Equal (1, PlayerPrefs.GetInt (AdGameObject.startNumkey));
		Assert.Empty (Ads.interstitialsShown);
		Make ("AdObject").AddComponent<AdGameObject> ();
		Engine.Frame (0.1f);
		Make ("AdObject").AddComponent<AdGameObject> ();
		Engine.Frame (0.1f);
		Assert.Equal (new[] { "1", "3" }, Ads.interstitialsShown);
	}

	[Fact]
	public void BannerShowsWithItsObjectAndTheMenu ()
	{
		GameObject banner = Make ("Banner");
		banner.AddComponent<BannerAd> ();
		Assert.True (Ads.bannerShown);
		Assert.Equal (1, Ads.bannerPosition);
		banner.SetActive (false);
		Assert.False (Ads.bannerShown);
		banner.SetActive (true);
		// Destroy waits for the next frame; DestroyNow then sends OnDisable to the still-active
		// banner, the same call through which SetActive(false) closed it.
		Object.Destroy (banner);
		Engine.Frame (0.1f);
		Assert.False (Ads.bannerShown);
		Make ("Menu").AddComponent<ButtonEvent> ().btns = new OpenLevelbtn[0];
		Engine.Frame (0.1f);
		Assert.True (Ads.bannerShown);
	}

	[Fact]
	public void DeathReloadsTheLevelWithOneRoleResetAd ()
	{
		Make ("AdObject").AddComponent<AdGameObject> ();
		Application.LoadLevel ("game");
		GameObject player = Player ();
		player.GetComponent<PlayerHealth> ().InHurtRoom (100f);
		Engine.Frame (0.1f);
		// Frame runs PlayerHealth.Update at health 0, which reloads level 2 and so destroys the
		// player; roleIeDead is already false again after that reload.
		Assert.False (player);
		Assert.Equal (2, Application.loadedLevel);
		Assert.False (AdGameObject.roleIeDead);
		Assert.Equal (new[] { "5", "2" }, Ads.interstitialsShown);
	}

	[Fact]
	public void ScenesZeroAndOneShowNoLevelAdAndEveryThirdDeathShowsFour ()
	{
		Make ("AdObject").AddComponent<AdGameObject> ();
		Application.LoadLevel (0);
		Application.LoadLevel (1);
		Assert.Empty (Ads.interstitialsShown);
		// Each death reloads level 1, which destroys the player, so a new one is made on every
		// pass.
		for (int i = 0; i < 3; i++) {
			Player ().GetComponent<PlayerHealth> ().health = 0f;
			Engine.Frame (0.1f);
		}
		Assert.Equal (new[] { "2", "2", "4" }, Ads.interstitialsShown);
	}
}
