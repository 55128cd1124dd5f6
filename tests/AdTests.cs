/*
 * Checks which ad network the game uses for each placement. Each test first waits past launch into
 * the menu, then calls ShowAd or ShowVideoAd on the shared GameConfigs instance and reads which
 * network printed a line containing " shown". Reload waits, requests fresh ads and sets whether
 * the Unity placement reports ready, and that setting changes the fallback order. Clearing the
 * output first means only lines from the calls under test are counted.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Monetization;
using Xunit;

public class AdTests : GameTest
{
	/// <summary>
	/// The network that each call shows, in order.
	/// </summary>
	string[] Shown(params string[] placements)
	{
		// Discards earlier output so only the lines from these calls are parsed.
		Printed();
		foreach (string placement in placements)
		{
			GameConfigs.mee.ShowAd(placement);
		}
		// The first space-separated word of each " shown" line names the network, so a line
		// starting "Audience" adds "Audience"; other lines are dropped.
		return Printed().Split('\n').Where(line => line.Contains(" shown")).Select(line => line.Split(' ')[0]).ToArray();
	}

	/// <summary>
	/// All three networks loaded, and the Unity placement ready or not.
	/// </summary>
	static void Reload(bool unityReady)
	{
		Do("wait 0.4");
		GameConfigs.mee.RequestAd();
		// Set after RequestAd, so it governs the shows that follow.
		Monetization.ready = unityReady;
	}

	[Fact]
	public void EachPlacementTriesTheNetworksInItsOrder()
	{
		Do("wait 1.1");
		foreach (string placement in new[] { "menu", "levelfail", "levelcomplete", "anything" })
		{
			Reload(true);
			// Repeating the placement three times uses up one loaded ad per show, which exposes
			// the full order of networks tried.
			Assert.Equal(new[] { "Audience", "ironSource", "Unity" }, Shown(placement, placement, placement));
		}
		foreach (string placement in new[] { "levelselection", "pause" })
		{
			Reload(true);
			Assert.Equal(new[] { "ironSource", "Unity" }, Shown(placement, placement));
			Reload(false);
			// With Unity not ready, these placements fall back to Audience after ironSource.
			Assert.Equal(new[] { "ironSource", "Audience" }, Shown(placement, placement));
		}
		Reload(true);
		Assert.Equal(new[] { "Unity" }, Shown("busselection"));
		Reload(false);
		Assert.Equal(new[] { "Audience", "ironSource" }, Shown("busselection", "busselection"));
		// The shown ad closes only after the reload has put a new one in its place.
		Reload(true);
		// The private interstitialAd field is read by reflection to reach the close callback of
		// the ad about to be shown.
		var ad = (AudienceNetwork.InterstitialAd)typeof(GameConfigs).GetField("interstitialAd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GameConfigs.mee);
		System.Action closeShown = ad.InterstitialAdDidClose;
		Assert.Equal(new[] { "Audience" }, Shown("menu"));
		Do("wait 0.4");
		closeShown();
		Assert.Equal(new[] { "Audience" }, Shown("menu"));
	}

	[Fact]
	public void NoAdShowsOnceNoAdsIsBought()
	{
		Do("wait 1.1");
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		Printed();
		GameConfigs.mee.ShowAd("menu");
		GameConfigs.mee.ShowAd("pause");
		GameConfigs.mee.ShowVideoAd();
		// Neither placement ads nor the video print anything, and the pause button inside a level
		// stays silent too.
		Assert.DoesNotContain("shown", Printed());
		PlayLevel(1);
		Printed();
		Do("tap OnButtonClick Pause");
		Assert.DoesNotContain("shown", Printed());
	}

	[Fact]
	public void AVideoAdWaitsUntilTheUnityPlacementIsReady()
	{
		Do("wait 1.1");
		Monetization.ready = false;
		Printed();
		GameConfigs.mee.ShowVideoAd();
		Do("wait 2");
		Assert.DoesNotContain("shown", Printed());
		// The video is held for two seconds while the placement is not ready, then shown within
		// 0.3 seconds of it turning ready.
		Monetization.ready = true;
		Do("wait 0.3");
		Assert.Contains("Unity Ads video shown", Printed());
	}
}
