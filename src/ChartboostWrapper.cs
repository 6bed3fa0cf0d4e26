/*
 * Starts the rewarded-video service on Start, caches one video, and caches the next one after each
 * show. When a watched video completes, it pays VIDEO_REWARD_COINS through PluginManager.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartboostWrapper : MonoBehaviour
{
	private string CHARTBOOST_APP_ID = "YOUR_CHARTBOOST_APP_ID";
	private string CHARTBOOST_APP_SIGNATURE = "YOUR_CHARTBOOST_APP_SIGNATURE";
	
	private int VIDEO_REWARD_COINS = 100;
	
	public static ChartboostWrapper Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	void Start()
	{
		Chartboost.CreateWithAppId(CHARTBOOST_APP_ID, CHARTBOOST_APP_SIGNATURE);
		// Assigned with = rather than +=, so a second Load replaces the handler and one watched
		// video pays its 100 coins once.
		Chartboost.didCompleteRewardedVideo = didCompleteRewardedVideo;
		Chartboost.cacheRewardedVideo(CBLocation.Default);
	}
	
	void didCompleteRewardedVideo(CBLocation location)
	{
		PluginManager.Instance.AddVideoRewardCoins(VIDEO_REWARD_COINS);
	}
	
	public bool isVideoRewardReady()
	{
		return Chartboost.hasRewardedVideo(CBLocation.Default);
	}
	
	public void showVideoReward()
	{
		Chartboost.showRewardedVideo(CBLocation.Default);
		Chartboost.cacheRewardedVideo(CBLocation.Default);
	}
}
