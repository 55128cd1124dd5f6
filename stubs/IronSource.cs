// Stand-in for the ironSource ad SDK, not the SDK: an interstitial is ready once loaded and, when
// shown, prints a line naming the network. No ad service is reached.
using UnityEngine;

public class IronSource
{
	public static IronSource Agent { get; } = new IronSource();
	bool ready;

	public void init(string appKey, params string[] adUnits)
	{
	}

	public void validateIntegration()
	{
	}

	public void loadInterstitial()
	{
		ready = true;
	}

	public bool isInterstitialReady()
	{
		return ready;
	}

	public void showInterstitial()
	{
		if (ready)
		{
			ready = false;
			Debug.Log("ironSource interstitial shown");
		}
	}
}

public static class IronSourceAdUnits
{
	public const string INTERSTITIAL = "INTERSTITIAL";
}
