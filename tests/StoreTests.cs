/*
 * Checks the store's two purchases and restore against the billing stub's bought set. Taps grant
 * NoAdsBuy and 30 unlocked levels only for products in that set, and launch restores owned
 * products before any ads load.
 */
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	[Fact]
	public void PurchasesAreRefusedUnpaidAndGrantedOnceBought()
	{
		Do("wait 1.1", "tap Store", "wait 2.3", "tap Noads", "tap Levels");
		Assert.Equal("Store", Scene);
		Assert.Equal(0, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.False(PlayerPrefs.HasKey("TotalLevelsUnlocked"));
		// Adding the product IDs marks them as owned, so the same taps now succeed.
		Prime31.GoogleIAB.bought.Add(NoAds);
		Prime31.GoogleIAB.bought.Add(UnlockLevels);
		Do("tap Noads", "tap Levels");
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(30, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Printed();
		// With NoAdsBuy set, a menu ad prints nothing.
		GameConfigs.mee.ShowAd("menu");
		Assert.DoesNotContain("shown", Printed());
		Do("tap Home", "wait 2.3");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void RestoreGrantsOnlyWhatBillingReportsOwned()
	{
		Do("wait 1.1", "tap Store", "wait 2.3", "tap Restore");
		Assert.Equal(0, PlayerPrefs.GetInt("NoAdsBuy"));
		Prime31.GoogleIAB.bought.Add(NoAds);
		Do("tap Restore");
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		// Restore grants only no-ads, because the level unlock was never added to the bought set.
		Assert.False(PlayerPrefs.HasKey("TotalLevelsUnlocked"));
	}

	[Fact]
	public void LaunchRestoresOwnedPurchasesAndThenLoadsNoAds()
	{
		Prime31.GoogleIAB.bought.Add(NoAds);
		Prime31.GoogleIAB.bought.Add(UnlockLevels);
		// Launching again after the products are added lets the start-up restore see them, so no
		// ironSource interstitial loads.
		Program.Launch();
		Do("wait 1.1");
		Assert.Equal(30, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.DoesNotContain("Interstitial ad loaded.", Printed());
		Assert.False(IronSource.Agent.isInterstitialReady());
	}
}
