// Stand-ins for the ad SDKs that the scripts call (AdMob, Unity Ads, Heyzap, StartApp, AppLovin). No ad
// service is reached: an ad is ready only when the host or a test sets `ready`, and each show, banner or
// remove call prints one line naming the network and what it showed or removed.
using System;

namespace admob
{
	public enum AdSize { Banner }
	public enum AdPosition { TOP_LEFT }

	public class Admob
	{
		static Admob instance = new Admob ();
		public static bool ready;

		public static Admob Instance () => instance;
		public void initAdmob (string bannerId, string interstitialId) { }
		public void loadInterstitial () { }
		public bool isInterstitialReady () => ready;
		public void showInterstitial () => Console.WriteLine ("AdMob: interstitial shown");
		public void showBannerRelative (AdSize size, AdPosition position, int marginY, string instanceName) => Console.WriteLine ($"AdMob: banner {instanceName} shown, {size} at {position}");
		public void removeNativeBanner (string instanceName) => Console.WriteLine ($"AdMob: native banner {instanceName} removed");
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready;

		public static void Initialize (string gameId) { }
		public static bool IsReady () => ready;
		public static void Show () => System.Console.WriteLine ("Unity Ads: ad shown");
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start (string publisherId, int options) { }
	}

	public static class HZInterstitialAd
	{
		public static void Fetch () { }
		public static void Show () => Console.WriteLine ("Heyzap: interstitial shown");
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void init () { }
		public static void loadAd () { }
		public static void showSplash () => Console.WriteLine ("StartApp: splash shown");
	}
}

public static class AppLovin
{
	public static bool ready;

	public static void SetSdkKey (string sdkKey) { }
	public static void InitializeSdk () { }
	public static void PreloadInterstitial () { }
	public static bool IsPreloadedInterstitialVideo () => ready;
	public static void ShowInterstitial () => Console.WriteLine ("AppLovin: interstitial shown");
}
