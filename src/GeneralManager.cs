/*
 * Holds the AdMob banner and interstitial plus the share, Facebook and rating links. Awake stores
 * the instance and creates and loads both ads, so the other methods must not run before it.
 * ShowInterstitial shows only a loaded ad and reloads when asked.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class GeneralManager : MonoBehaviour {
	
	public static GeneralManager instance;
	
	public Texture textureForIcon;
	
	public string bannerId = "YOUR_ADMOB_BANNER_ID";
	public string interstitialId = "YOUR_ADMOB_INTERSTITIAL_ID";
	public string storeUrl = "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME";
	public string facebookUrl = "https://www.facebook.com/YOUR_STUDIO_PAGE";
	
	IGoogleMobileAdsBannerClient banner;
	IGoogleMobileAdsInterstitialClient interstitial;
	
	void Awake () {
		instance = this;
		banner = new AdMobClient();
		banner.CreateBannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd(new AdRequest());
		interstitial = new AdMobClient();
		interstitial.CreateInterstitialAd(interstitialId);
		interstitial.LoadAd(new AdRequest());
	}
	
	public void ShowBanner () {
		banner.ShowBannerView();
	}
	
	public void ShowInterstitial (bool requestNext) {
		if(interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
		}
		// A shown interstitial is used up, so without requestNext later calls show nothing until
		// something reloads it.
		if(requestNext)
		{
			interstitial.LoadAd(new AdRequest());
		}
	}
	
	public void ShowTwitterShare () {
		// EscapeDataString encodes the message and the store link as one query value, so the
		// link's own ? and = stay inside the text parameter.
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString("Race through traffic with me! " + storeUrl));
	}
	
	public void MainMenuFBPressed () {
		PlayerPrefs.SetInt("FBPressed", 1);
		Application.OpenURL(facebookUrl);
	}
	
	public void RateUsNow () {
		Application.OpenURL(storeUrl);
	}
}
