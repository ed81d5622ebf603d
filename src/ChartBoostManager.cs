/*
 * Adds each completed Chartboost rewarded video's reward to the saved TotalCoins count. Awake
 * publishes the instance, Start hooks the completion callback, and callers check availability
 * before showing.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartBoostManager : MonoBehaviour {
	
	public static ChartBoostManager instance;
	
	void Awake () {
		instance = this;
	}
	
	void Start () {
		Chartboost.OnRewardedVideoCompleted = OnRewardedVideoCompleted;
	}
	
	public bool HasRewardedVideo () {
		return Chartboost.HasRewardedVideo();
	}
	
	public void ShowRewardedVideo () {
		Chartboost.ShowRewardedVideo();
	}
	
	void OnRewardedVideoCompleted (int reward) {
		PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins", 0) + reward);
	}
}
