// Stand-in for the Audience Network ad SDK, not the SDK: an interstitial loads when asked and, when
// shown, prints a line naming the network and closes. No ad service is reached.
using System;
using UnityEngine;

namespace AudienceNetwork
{
	public class InterstitialAd
	{
		public Action InterstitialAdDidLoad;
		public Action<string> InterstitialAdDidFailWithError;
		public Action InterstitialAdWillLogImpression;
		public Action InterstitialAdDidClick;
		public Action InterstitialAdDidClose;
		public Action interstitialAdActivityDestroyed;
		bool loaded;

		public InterstitialAd(string placementId)
		{
		}

		public void Register(GameObject gameObject)
		{
		}

		public void LoadAd()
		{
			loaded = true;
			InterstitialAdDidLoad?.Invoke();
		}

		public bool IsValid()
		{
			return loaded;
		}

		public bool Show()
		{
			if (!loaded)
			{
				return false;
			}
			loaded = false;
			Debug.Log("Audience Network interstitial shown");
			InterstitialAdWillLogImpression?.Invoke();
			InterstitialAdDidClose?.Invoke();
			return true;
		}

		public void Dispose()
		{
			loaded = false;
		}
	}
}

namespace AudienceNetwork.Utility
{
	public static class AdUtility
	{
		static bool initialized;

		public static bool IsInitialized()
		{
			return initialized;
		}

		public static void Initialize()
		{
			initialized = true;
		}
	}
}
