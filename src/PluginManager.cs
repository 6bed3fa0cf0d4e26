/*
 * Forwards game requests to the Android activity through JNI and to ad, leaderboard, Facebook,
 * reward-video and purchase wrappers. Awake sets the static Instance, and Start looks up the
 * current activity only on Android. On other platforms curActivity stays null, so every native
 * call is skipped: void calls do nothing, and value calls return false, an empty string or
 * "00:00". Calls to the wrapper singletons do not depend on curActivity. Start reads
 * GameManager.Instance.GameLaunches, so GameManager.Instance must already be set by then.
 */
using UnityEngine;

public class PluginManager : MonoBehaviour
{
	private AndroidJavaObject curActivity;
	
	public static PluginManager Instance;
	
	//set this flag during GameTesting to disable Ad
	private bool disableAdForTesting = false;

	void Awake()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
		    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
       		curActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		}
		
        
		//Call this function when game is launched second time or more
		if(GameManager.Instance.GameLaunches>1)
			showAppPromo();
	}
	
	/// <summary>
	/// Start calls this only from the second launch on (GameLaunches &gt; 1), and it does nothing
	/// without an activity, so a first launch or a non-Android run shows no promo.
	/// </summary>
	void showAppPromo()
	{
		if(curActivity!=null)
			curActivity.Call("showAppPromo");
	}

    public void PerformVibrate()
	{
		if(curActivity!=null)
			curActivity.Call("startVibrate", 100);
	}
	
	public void OnClickLeaderBoard()
	{
		GooglePlayWrapper.Instance.openLeaderboard();
	}
	
	public void SubmitScoreToLeaderBoard(int score)
	{
		// Both comparisons are strict, so only scores from 2 to 99,999,998 are sent. For example,
		// 1 or 99,999,999 is dropped and reaches neither the leaderboard nor the achievements.
		if(score>1  && score <99999999)
		{
			GooglePlayWrapper.Instance.submitScore(score);
			GooglePlayWrapper.Instance.sumbitScoreForAchievements(score);
		}
	}
	
	public void FacebookAppActivation()
	{
        
		FBWrapper.Instance.ActivateApp();
	}
	
	public void CallFBShare()
	{
		FBWrapper.Instance.CallFBFeed();
	}
	
	public void ShowFullScreenAd()
	{
		// Only the interstitial checks this flag, and banner and reward-video calls ignore it.
		if(disableAdForTesting)
		{
			Debug.Log("FullScreen Ad Disabled");
			return;
		}
		GoogleAdMobWrapper.Instance.ShowInterstitial();
	}
	
	public void ShowTopBannerAd()
	{
		// The bottom banner is hidden first so that after this call only the top banner is
		// requested, and showBottomBannerAd does the same for the opposite position.
		GoogleAdMobWrapper.Instance.HideBottomBannerAd();
		GoogleAdMobWrapper.Instance.ShowTopBannerAd();
	}
	public void showBottomBannerAd()
	{
        
		GoogleAdMobWrapper.Instance.HideTopBannerAd();
		GoogleAdMobWrapper.Instance.ShowBottomBannerAd();
	}
	
	//Reward Video 
	public bool isVideoRewardReady()
	{
		return ChartboostWrapper.Instance.isVideoRewardReady();
	}
	
	public void ShowRewardVideoFreeCoins()
	{		
	    ChartboostWrapper.Instance.showVideoReward();
	}
	
	public void AddVideoRewardCoins(int reward)
	{
		Shop_Controller.Instance.AddVideoRewardCoins(reward);
	}
	
	
	public void HideBottomBannerAd()
	{
		GoogleAdMobWrapper.Instance.HideBottomBannerAd();
	}
	public void HideTopBannerAd()
	{
		GoogleAdMobWrapper.Instance.HideTopBannerAd();
	}
    
    public bool isLowRam()
	{
		if(curActivity!=null)
			return curActivity.Call<bool>("isLowRam");
        return false;
	}
    
    public void RateApp()
	{
		if(curActivity!=null)
			curActivity.Call("openRateApp");
	}
    
    public void shareGame()
	{
		if(curActivity!=null)
			curActivity.Call("shareGame");
	}
    
    public void shareGameOnFB()
    {
         if(curActivity!=null)
			curActivity.Call("shareGameOnFB");
    }
    
    //for android only, Score cannot be access in IOS
    public void shareMyScoreOnFB(int myScore)
    {
         if(curActivity!=null)
			curActivity.Call("shareMyScoreOnFB",myScore);
    }
    
    public void shareMyScreenShot(string filePath)
    {
        if(curActivity!=null)
        {
            // Call treats this array as its argument list, so the Java method receives one string
            // argument holding the path.
            object[] fArr= {filePath};
            curActivity.Call("shareMyScreenShot",fArr);
        }

    }
    
    public string getScreenShotDirectory()
	{
		if(curActivity!=null)
			return curActivity.Call<string>("getScreenShotDirectory");
        return string.Empty;
	}
    
    public void openFacebookLikePage()
    {
         if(curActivity!=null)
			curActivity.Call("openFacebookLikePage");
    }
    
    public bool isNetwrokAvailable()
    {
        if(curActivity!=null)
           return curActivity.Call<bool>("isNetworkAvailable");
        return false;
    }
    
    //--------TimeManager Plugin---------------------
    
    public string getTodaysDateStr()
    {
         if(curActivity!=null)
			return curActivity.Call<string>("getTodaysDateStr");
         return string.Empty;
    }
    
    public bool isDateEquals(string lastDateStr)
    {
        // Off Android both date checks return false, so callers see neither the same date nor a
        // later one.
        if(curActivity!=null)
			return curActivity.Call<bool>("isDateEquals",lastDateStr);
        return false;
    }
    
    public bool isDateAfter(string lastDateStr)
    {
        if(curActivity!=null)
			return curActivity.Call<bool>("isDateAfter",lastDateStr);
        return false;
    }
    
    public string remainingTimeForNextMission()
    {
        if(curActivity!=null)
			return curActivity.Call<string>("remainingTimeForNextMission");
        // Without an activity, the remaining time falls back to a zero countdown string.
        return "00:00";
    }
    
    public void reportGameLauchedOnNextDay()
	{
		if(curActivity!=null)
			curActivity.Call("reportGameLauchedOnNextDay");
	}
    
    public bool isTabletScreen()
	{
		if(curActivity!=null)
			return curActivity.Call<bool>("isTabletScreen");
                
        return false;
	}
	
	public void openYoutubeTutorialVideo()
	{
		if(curActivity!=null)
			curActivity.Call("openYoutubeTutorialVideo");
	}
	
	public void buy_coins_1()
	{
		if(curActivity!=null)
			curActivity.Call("buy_coins_1");
	}
	
	public void buy_coins_2()
	{
		if(curActivity!=null)
			curActivity.Call("buy_coins_2");
	}
	
	public void buy_coins_3()
	{
		if(curActivity!=null)
			curActivity.Call("buy_coins_3");
	}
	
	public void buy_ads_free()
	{
		if(curActivity!=null)
			curActivity.Call("buy_ads_free");
	}
	
	//-----------------------------------------------
	public void buy_1_success()
	{
		Buy_Controller.Instance.Purchase_Buy_Coins_1_Successfull();
	}
	
	public void buy_2_success()
	{
		Buy_Controller.Instance.Purchase_Buy_Coins_2_Successfull();
	}
	
	public void buy_3_success()
	{
		Buy_Controller.Instance.Purchase_Buy_Coins_3_Successfull();
	}
	
	/// <summary>
	/// Stores the ads-free value 1 in GameManager and removes both banners at once rather than
	/// waiting for the next banner call.
	/// </summary>
	public void buy_ads_free_success()
	{
		GameManager.Instance.setAdsFree(1);
		HideTopBannerAd();
		HideBottomBannerAd();
	}
	
	
	public void error_on_purchase()
	{
		Buy_Controller.Instance.Purchase_Buy_Coins_Error();
	}
    
    public void low_ram_memory()
	{
		Debug.Log("PluginManager: Low Memory");
		// The flag is static and shared with Player_Controller, and nothing in this class clears
		// it once set.
		Player_Controller.IsLowMemory = true;
	}
}
