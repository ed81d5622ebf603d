using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using ChartboostSDK;

#region ADMOB WRAPPER
namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Where a banner is anchored on screen.
	/// </summary>
	public enum AdPosition
	{
		Top,
		Bottom,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight}

	;

	//
	// Summary:
	//     Generically defined gender grouping based on psychological theory.
	public enum Gender
	{
		//
		// Summary:
		//     Unknown gender
		Unknown,
		//
		// Summary:
		//     Male gender refers to the psychological and sociocultural aspects of being male.
		//     For example, self-identity, roles, power and influence distribution, and other
		//     cultural aspects.
		Male,
		//
		// Summary:
		//     Female gender refers to the psychological and sociocultural aspects of being female.
		//     For example, self-identity, roles, power and influence distribution, and other
		//     cultural aspects.
		Female,
	}
}

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// Banner contract taking the ad unit id, size and anchor position.
	/// </summary>
	internal interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
		void LoadAd(AdRequest request);
		void ShowBannerView();
		void HideBannerView();
		void DestroyBannerView();
	}

	/// <summary>
	/// IsLoaded lets callers check for a loaded ad before calling ShowInterstitial.
	/// </summary>
	internal interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}
#endregion

#region CHARTBOOST WRAPPER
namespace ChartboostSDK
{
	public enum CBStatusBarBehavior 
	{
		Ignore, 
		RespectButtons,
		Respect
	}
	
	/// <summary>
	/// Numbering starts at 1, so the members run 1 to 5 and default(CBLevelType), which is 0,
	/// matches no member.
	/// </summary>
	public enum CBLevelType
	{
		/// Set this to the highest level reached by the player.
		HIGHEST_LEVEL_REACHED = 1, 
		/// Set this to the level or area the player is currently in.
		CURRENT_AREA, 
		/// Set this to the player's character class name or level.
		CHARACTER_LEVEL,
		/// All other sequential scale levels should set this to OTHER_SEQUENTIAL.
		OTHER_SEQUENTIAL, 
		/// All other nonsequential scale levels should be OTHER_NONSEQUENTIAL.
		OTHER_NONSEQUENTIAL
	}
}
#endregion


/// <summary>
/// None is 0, so an unset value reads as None.
/// </summary>
public enum ADCVideoZoneType
{
	None,
	Interstitial,
	V4VC
}
