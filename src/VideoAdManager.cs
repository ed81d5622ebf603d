/*
 * Routes rewarded video requests through Unity Ads, AdColony and Chartboost, and credits coins for
 * completed views. Awake publishes the singleton and initializes Unity Ads, while Start configures
 * AdColony and hooks its callbacks. ShowAdColonyVideo tries the networks in a fixed order.
 * Finished Unity Ads views and successful AdColony results both reach AwardCoins, which updates
 * the saved "TotalCoins" value and notifies a coin screen if one is present.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class VideoAdManager : MonoBehaviour
{
	public static VideoAdManager instance;

	private string appId = "YOUR_ADCOLONY_APP_ID";
	private string zoneId = "YOUR_ADCOLONY_ZONE_ID";

	public static string unityAdsId = "YOUR_UNITY_ADS_GAME_ID";

	void Awake() 
	{
		// Setting the singleton in Awake lets other scripts use it from their own Start.
		instance = this;
		if (Advertisement.isSupported)
		{ 
			Advertisement.Initialize(unityAdsId, false);
		}
		else
		{
			print("Platform not supported");
		}
	}

	void Start()
	{

		// Keeping the object across scene loads keeps the AdColony callbacks registered.
		DontDestroyOnLoad(this);

		AdColony.Configure("1.0", appId, new string[] { zoneId });
		AdColony.OnV4VCResult = OnV4VCResult;
		AdColony.OnVideoStarted = OnVideoStarted;
		AdColony.OnVideoFinished = OnVideoFinished;
	}

	void OnVideoFinished (bool isAdShown)
	{
		Debug.Log ("OnVideoFinished");
	}
	
	void OnVideoStarted()
	{
		Debug.Log ("OnVideoStarted");
	}

	public bool IsV4VCAvailable()
	{
		return AdColony.IsV4VCAvailable(zoneId);
	}
	
	public void ShowAdColonyVideo()
	{
		// The order is Unity Ads, then AdColony, then Chartboost; if none is ready, nothing is
		// shown or logged.
		if (Advertisement.IsReady("rewardedVideoZone"))
		{
			GoogleAnalyticsV3.instance.LogEvent("VideoShowing", "AdColony", string.Empty, 0);

			var options = new ShowOptions { resultCallback = result =>  {
				Debug.Log ("result:" + result.ToString());
				// Only a result whose lowercase text is "finished" pays out the fixed 300 coins;
				// any other result pays nothing.
				if (result.ToString().ToLower().Equals("finished")) 
				{
					AwardCoins(300);
				}
			}
			};
			Advertisement.Show("rewardedVideoZone", options);
		}
		else if (AdColony.IsV4VCAvailable(zoneId))
		{
			AdColony.ShowV4VC(false, zoneId);
			GoogleAnalyticsV3.instance.LogEvent("VideoShowing", "AdColony", string.Empty, 0);
			GoogleAnalyticsV3.instance.LogEvent("AdColonyVideo", "Start", string.Empty, 0);
		}
		else if (ChartBoostManager.instance.HasRewardedVideo())
		{
			GoogleAnalyticsV3.instance.LogEvent("VideoShowing", "Chartboost", string.Empty, 0);
			ChartBoostManager.instance.ShowRewardedVideo();
		}
	}

	void AwardCoins(int currencyAwarded)
	{
		// A missing key reads as 0, so a stored 1000 plus 300 becomes 1300.
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 0) +currencyAwarded);
		
		GameObject go = null;
		
		// "FreeCoins" wins over "InsufficientCoins", and the early return limits the notification
		// to one screen; the coins are saved even if neither screen exists.
		go = GameObject.Find("FreeCoins");
		if( go != null )
		{
			freeCoinsADpromotion scriptReference = go.GetComponent<freeCoinsADpromotion>();
			if( scriptReference != null )
			{
				scriptReference.ShowNotification(currencyAwarded);
				return;
			}
		}
		
		go = GameObject.Find("InsufficientCoins");
		if( go != null )
		{
			InsufficientCoinsScreen scriptReference = go.GetComponent<InsufficientCoinsScreen>();
			if( scriptReference != null )
			{
				scriptReference.ShowNotification(currencyAwarded);
				return;
			}
		}
	}

	public void OnV4VCResult( bool success, string currencyName, int currencyAwarded)
	{
		
		Debug.Log ("OnV4VCResult WAS JUST TRIGGERED.");
		Debug.Log ("Was Successful: " + success + ":" + currencyAwarded);
		
		// The coin amount comes from AdColony, and nothing is logged or paid on failure.
		if(success)
		{
			GoogleAnalyticsV3.instance.LogEvent("AdColonyCoinsAwarded", currencyAwarded.ToString(), string.Empty, 0);
			GoogleAnalyticsV3.instance.LogEvent( "AdColonyVideo", "End", string.Empty, 0);
			GoogleAnalyticsV3.instance.LogEvent( "VideoAd", "AdColony", string.Empty, 0);
			
			AwardCoins(currencyAwarded);
		}
	}
}
