// Stand-ins for the two ad SDKs (Unity Ads and Heyzap): no ad is shown and nothing goes over the
// network. An ad is ready only once fetched; showing it logs it and uses it up.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId, bool testMode) =>
			Debug.Log("Advertisement.Initialize " + gameId + " testMode=" + testMode);
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public enum StartFlags { NONE }

		// Starting the SDK fetches the first interstitial.
		public static void Start(string publisherId, StartFlags flags)
		{
			Debug.Log("HeyzapAds.Start " + publisherId);
			HZInterstitialAd.ready = true;
		}
	}

	public static class HZInterstitialAd
	{
		internal static bool ready;
		public static bool IsAvailable() => ready;
		public static void Show()
		{
			Debug.Log("Interstitial ad shown");
			ready = false;
		}
	}

	public static class HZIncentivizedAd
	{
		internal static bool ready;
		public static bool IsAvailable() => ready;
		public static void Fetch() => ready = true;
		public static void Show()
		{
			Debug.Log("Rewarded ad shown");
			ready = false;
		}
	}
}
