/*
 * Drives the menu scene end to end. The constructor clears prefs and the ad switches and rebuilds
 * the scene; each test then presses buttons with Program.Click, steps Engine.Frame, and checks
 * saved coins, opened links, active screens and texts. AdMobClient.interstitialsShown is never
 * reset, so tests read it before acting and compare the difference.
 */
using ChartboostSDK;
using GoogleMobileAds.Common;
using TapjoyUnity;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// One class, since the engine stand-in, the video switches and PlayerPrefs are static.
public class JobTests
{
	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		Tapjoy.IsConnected = Advertisement.ready = AdColony.ready = Chartboost.ready = false;
		Advertisement.result = ShowResult.Finished;
		Program.Build();
	}

	static GameObject Get(string name) => Program.Get(name);
	static int Coins => PlayerPrefs.GetInt("TotalCoins", 0);

	/// <summary>
	/// SetActive does nothing when the state is unchanged, so hiding first is what makes showing
	/// again send OnDisable then OnEnable.
	/// </summary>
	static void ShowAgain(string name)
	{
		Get(name).SetActive(false);
		Get(name).SetActive(true);
	}

	static void OpenFreeCoins()
	{
		Program.Click("Store");
		Program.Click("FreeCoinsButton");
	}

	[Fact]
	public void MainMenuShownClearsLeftoversConnectsAndSetsOnlyALoadedIcon()
	{
		Assert.Null(Get("Root_SplashScreen"));
		Assert.False(Get("Coins").activeSelf || Get("ShowCase").activeSelf || Get("ShowCaseCar").activeSelf);
		Assert.True(Tapjoy.IsConnected);
		var material = Get("NewGame").GetComponent<Renderer>().material;
		// textureForIcon is still unset here, so the texture Build put on NewGame must stay.
		Assert.NotNull(material.mainTexture);
		GeneralManager.instance.textureForIcon = new Texture();
		ShowAgain("MainMenu");
		Assert.Same(GeneralManager.instance.textureForIcon, material.mainTexture);
	}

	[Fact]
	public void EscapeOpensExitPopup()
	{
		Program.Click("Escape");
		Assert.True(Get("ExitPopup").activeSelf);
	}

	[Fact]
	public void MenuButtonsRunOnRelease()
	{
		var general = GeneralManager.instance;
		Program.Click("RateUs");
		Assert.Equal(general.storeUrl, Application.openedURL);
		Program.Click("TW");
		Assert.StartsWith("https://twitter.com/intent/tweet?text=", Application.openedURL);
		Assert.Contains(System.Uri.EscapeDataString(general.storeUrl), Application.openedURL);
		Program.Click("FB");
		Assert.Equal(general.facebookUrl, Application.openedURL);
		Program.Click("Feedback");
		Assert.StartsWith("mailto:", Application.openedURL);
		Program.Click("NewGame");
		Assert.StartsWith("https://play.google.com/store/apps/details?id=", Application.openedURL);
		// A stored promotion link replaces the store link on the next NewGame click.
		PlayerPrefs.SetString("LinkOfGameToPromote", "https://promoted.example");
		Program.Click("NewGame");
		Assert.Equal("https://promoted.example", Application.openedURL);
		var shown = AdMobClient.interstitialsShown;
		Program.Click("more");
		Assert.Equal(shown + 1, AdMobClient.interstitialsShown);
		Program.Click("Quit");
		Assert.True(Get("ExitPopup").activeSelf);
		Program.Click("Store");
		Assert.True(Get("Shop").activeSelf && !Get("MainMenu").activeSelf);
		// Store hid the menu, so it is shown again by hand before Play can be clicked.
		Get("Shop").SetActive(false);
		Get("MainMenu").SetActive(true);
		Program.Click("Play");
		Assert.True(Get("CarSelection").activeSelf && !Get("MainMenu").activeSelf);
	}

	[Fact]
	public void ReleaseAfterADragOrOnEmptySpaceRunsNoButton()
	{
		Program.Click("Quit", drag: true);
		// No object is named nowhere, so the pointer sits at x 0; the first button's box spans x 6
		// to 14 and each later one lies further right, so nothing is hit.
		Program.Click("nowhere");
		Assert.False(Get("ExitPopup").activeSelf);
		Assert.Null(Application.openedURL);
		Assert.True(Get("MainMenu").activeSelf);
	}

	[Fact]
	public void ShopShowsSavedCoinsAndItsBackGoesToCarsOrToLevelsForSnow()
	{
		Program.Click("Store");
		// The shop's text follows the saved total on the next frame, as the change from 0 to 70
		// shows.
		Engine.Frame();
		Assert.Equal("0", Program.coins.text);
		PlayerPrefs.SetInt("TotalCoins", 70);
		Engine.Frame();
		Assert.Equal("70", Program.coins.text);
		Program.Click("FreeCoinsButton");
		Assert.True(Get("FreeCoins").activeSelf && Get("Shop").activeSelf);
		Program.Click("Back");
		Assert.True(Get("CarSelection").activeSelf && !Get("LevelSelection").activeSelf && !Get("Shop").activeSelf);
		var shop = Get("Shop").GetComponent<ShopScreen>();
		Get("Shop").SetActive(true);
		shop.isThisForSnowLevel = true;
		Program.Click("Back");
		Assert.True(Get("LevelSelection").activeSelf);
		Assert.False(shop.isThisForSnowLevel);
	}

	[Fact]
	public void WatchVideoOnFreeCoinsPaysFromUnityAdsFirstAndNotifies()
	{
		Advertisement.ready = AdColony.ready = true;
		OpenFreeCoins();
		Program.Click("WatchVideo");
		Assert.Equal(300, Coins);
		Assert.Equal("+300", Program.notice.text);
		// AdColony is still ready, so only the Unity Ads video played.
		Assert.True(AdColony.ready);
	}

	[Fact]
	public void VideoWaterfallPaysOnlyWhatANetworkReports()
	{
		OpenFreeCoins();
		Program.Click("WatchVideo");
		Assert.Equal(0, Coins);
		Advertisement.ready = true;
		// The Unity Ads video is used up but skipped, so nothing is paid; AdColony then pays 100
		// and Chartboost 50, giving 150 at the end.
		Advertisement.result = ShowResult.Skipped;
		Program.Click("WatchVideo");
		Assert.Equal(0, Coins);
		AdColony.ready = true;
		Program.Click("WatchVideo");
		Assert.Equal(AdColony.reward, Coins);
		VideoAdManager.instance.OnV4VCResult(false, "coins", 40);
		Assert.Equal(AdColony.reward, Coins);
		Chartboost.ready = true;
		Program.Click("WatchVideo");
		Assert.Equal(AdColony.reward + Chartboost.reward, Coins);
	}

	[Fact]
	public void NoticeFallsBackToInsufficientCoinsAndCoinsAreSavedWithoutAScreen()
	{
		var screen = new GameObject("InsufficientCoins");
		var insufficient = screen.AddComponent<InsufficientCoinsScreen>();
		insufficient.notice = screen.AddComponent<TextMesh>();
		// FreeCoins is hidden, so the notice goes to the InsufficientCoins screen's text.
		VideoAdManager.instance.OnV4VCResult(true, "coins", 20);
		Assert.Equal("+20", insufficient.notice.text);
		screen.SetActive(false);
		// With both screens hidden the second reward is still saved: 20 + 20 gives 40.
		VideoAdManager.instance.OnV4VCResult(true, "coins", 20);
		Assert.Equal(40, Coins);
	}

	[Fact]
	public void InterstitialShowsOnlyWhenLoaded()
	{
		var shown = AdMobClient.interstitialsShown;
		// Awake loaded one interstitial: the first call shows it, the second finds none and asks
		// for no reload.
		GeneralManager.instance.ShowInterstitial(false);
		GeneralManager.instance.ShowInterstitial(false);
		Assert.Equal(shown + 1, AdMobClient.interstitialsShown);
		// Nothing is loaded, so nothing shows, but the reload lets the next call show one.
		GeneralManager.instance.ShowInterstitial(true);
		GeneralManager.instance.ShowInterstitial(false);
		Assert.Equal(shown + 2, AdMobClient.interstitialsShown);
	}

	[Fact]
	public void LevelLoaderLoadsTheChosenLevelOnlyAfterOneSecond()
	{
		levelSelection.levelName = "Snow";
		new GameObject("LevelLoader").AddComponent<GotoNextLevel>();
		// A frame counts as a tenth of a second, so the load falls due only on the eleventh frame.
		for (int i = 0; i < 10; i++) Engine.Frame();
		Assert.Null(Application.loadedLevelName);
		Engine.Frame();
		Assert.Equal("Snow", Application.loadedLevelName);
	}

	[Fact]
	public void FloatTestRewritesItsSecondTextEachFrame()
	{
		// Clearing the text proves the frame writes it again.
		Program.floatText.text = null;
		Engine.Frame();
		Assert.Equal("0.3322244", Program.floatText.text);
	}

	[Fact]
	public void StickerHidesOnTheNextVisitOnlyOnceFacebookWasPressed()
	{
		ShowAgain("MainMenu");
		Assert.True(Get("FbSticker").activeSelf);
		Program.Click("FB");
		// The sticker is hidden when the menu is shown again, not at the click.
		ShowAgain("MainMenu");
		Assert.False(Get("FbSticker").activeSelf);
	}
}
