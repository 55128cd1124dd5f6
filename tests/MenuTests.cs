/*
 * Checks launch and the menu. It confirms the SDKs start and purchases are queried, that the
 * ironSource ad loads between 0.15 and 0.25 seconds, and that Splash gives way to Menu between
 * 0.95 and 1.05 seconds. It also checks that menu buttons lead through Loading and grow in after
 * their delays.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void LaunchStartsTheSdksLoadsTheAdsAndOpensTheMenuAtOneSecond()
	{
		Assert.True(AudienceNetwork.Utility.AdUtility.IsInitialized());
		Do("wait 0.15");
		Assert.Contains("queryInventorySucceededEvent", Printed());
		Assert.False(IronSource.Agent.isInterstitialReady());
		Do("wait 0.1");
		Assert.True(IronSource.Agent.isInterstitialReady());
		Assert.Contains("Interstitial ad loaded.", Printed());
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstTime"));
		Do("wait 0.7");
		Assert.Equal("Splash", Scene);
		Do("wait 0.1");
		Assert.Equal("Menu", Scene);
		// The Menu scene's GameConfigs object is the same instance as GameConfigs.mee, so the one
		// made at launch is kept.
		Assert.Equal(GameConfigs.mee, Find<GameConfigs>("GameConfigs"));
	}

	[Fact]
	public void PlayReachesLevelSelectionThroughLoadingAndTheKeptAdManagerStillRunsItsInvokes()
	{
		Do("wait 1.1");
		Printed();
		Do("tap Play");
		Assert.Equal("Loading", Scene);
		// Tapping Play prints an Audience Network line, and while Loading shows, the ironSource ad
		// loads again within 0.35 seconds.
		Assert.Contains("Audience Network", Printed());
		Do("wait 0.35");
		Assert.Contains("Interstitial ad loaded.", Printed());
		Do("wait 2");
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void LoadingOpensItsLevel2_2SecondsAfterItIsReady()
	{
		// Loading opens Store between 2.15 and 2.25 seconds after the tap.
		Do("wait 1.1", "tap Store", "wait 2.15");
		Assert.Equal("Loading", Scene);
		Do("wait 0.1");
		Assert.Equal("Store", Scene);
	}

	[Fact]
	public void MorePrintsTheStorePageAddress()
	{
		Do("wait 1.1", "tap More");
		Assert.Contains("https://play.google.com/store/apps/developer?id=Sample+Studio", Printed());
	}

	[Fact]
	public void MenuButtonsGrowInAfterTheirDelays()
	{
		Do("wait 1.1", "wait 0.2");
		// 0.2 seconds into the menu, play has begun growing while store still waits; 1.5 seconds
		// later all three buttons are at full scale.
		Assert.True(Find("play").transform.localScale.x > 0);
		Assert.Equal(0, Find("store").transform.localScale.x);
		Do("wait 1.5");
		foreach (string button in new[] { "play", "music", "store" })
		{
			Assert.Equal(Vector3.one, Find(button).transform.localScale);
		}
	}
}
