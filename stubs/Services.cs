// Stand-ins, not the real SDKs: Unity Ads, AdColony, Chartboost, Tapjoy, Google Analytics, AdMob and the iTween library,
// with only the members the game calls. No ad is served: each video network has a static switch, off by default, saying
// whether a video is ready; a shown video uses it up and reports back through the network's own callback.
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }
	public class ShowOptions { public Action<ShowResult> resultCallback; }

	public static class Advertisement
	{
		public static bool isSupported = true, ready;
		public static ShowResult result = ShowResult.Finished;
		public static void Initialize(string gameId, bool testMode) => Debug.Log("Unity Ads initialized");
		public static bool IsReady(string zoneId) => ready;
		public static void Show(string zoneId, ShowOptions options) { ready = false; options.resultCallback(result); }
	}
}

public static class AdColony
{
	public static bool ready;
	public static int reward = 100;
	public static Action<bool, string, int> OnV4VCResult;
	public static Action OnVideoStarted;
	public static Action<bool> OnVideoFinished;
	public static void Configure(string version, string appId, string[] zoneIds) => Debug.Log("AdColony configured");
	public static bool IsV4VCAvailable(string zoneId) => ready;

	public static void ShowV4VC(bool showPopup, string zoneId)
	{
		ready = false;
		OnVideoStarted();
		OnVideoFinished(true);
		OnV4VCResult(true, "coins", reward);
	}
}

namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static bool ready;
		public static int reward = 50;
		public static Action<int> OnRewardedVideoCompleted;
		public static bool HasRewardedVideo() => ready;
		public static void ShowRewardedVideo() { ready = false; OnRewardedVideoCompleted(reward); }
	}
}

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		public static bool IsConnected;
		public static void Connect() => IsConnected = true;
		public static void GetCurrencyBalance() => Debug.Log("Tapjoy balance requested");
	}
}

public class GoogleAnalyticsV3
{
	public static GoogleAnalyticsV3 instance = new GoogleAnalyticsV3();
	public void LogScreen(string screen) => Debug.Log("Screen: " + screen);
	public void LogEvent(string category, string action, string label, long value) => Debug.Log("Event: " + category + " " + action);
}

public static class iTween { public static void PunchScale(GameObject target, Vector3 amount, float time) { } }

namespace GoogleMobileAds.Api
{
	public class AdSize { public static readonly AdSize Banner = new AdSize(); }
	public class AdRequest { }
}

namespace GoogleMobileAds.Common
{
	// Both AdMob client contracts of ExtendedApi.cs: LoadAd makes the ad loaded, a shown interstitial is used up.
	public class AdMobClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		public static int interstitialsShown;
		bool loaded;
		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		public void CreateInterstitialAd(string adUnitId) { }
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;
		public void ShowBannerView() => Debug.Log("Banner shown");
		public void ShowInterstitial() { loaded = false; interstitialsShown++; Debug.Log("Interstitial shown"); }
		public void HideBannerView() { }
		public void DestroyBannerView() { }
		public void DestroyInterstitial() { }
	}
}
