/*
 * Drives the game through Player.Load and SendMessage, and checks the text that the components and
 * the SDKs write to the console. Before each test, the stored prefs are wiped and console output
 * is captured in log. Send then returns only the output of a single message. Each test loads the
 * scene itself, and some load it twice to check behavior that depends on values stored by the
 * first load.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests that share the game's static state run one at a time.
public class GameTests
{
	/// <summary>
	/// Collects all console output, including the SDK logs, so the tests can assert on it.
	/// </summary>
	StringWriter log = new StringWriter();

	public GameTests()
	{
		// Without this, coins, launch counts and AdsFree would carry over from earlier tests.
		File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
		Console.SetOut(log);
	}

	string Send(string method, object value = null, string objectName = "PluginManager")
	{
		// Cleared first, so the result holds only this message's output and not the output of the
		// Load before it.
		log.GetStringBuilder().Clear();
		GameObject.Find(objectName).SendMessage(method, value);
		return log.ToString();
	}

	[Fact]
	public void MusicLoopsAndFollowsTheGame()
	{
		Player.Load(RuntimePlatform.LinuxPlayer);
		// Load alone starts the music at volume 0.5 and looping.
		Assert.Contains("volume 0.5\nAudioSource: play MSC_Game_02, looped", log.ToString());
		Assert.Equal("AudioSource: volume 1\nAudioSource: stop\nAudioSource: play MSC_Game_02, looped\n", Send("SetGameMusicInFG", "true", "MusicManager"));
		Assert.Equal("AudioSource: volume 0.5\n", Send("SetGameMusicInBG", null, "MusicManager"));
		Send("UpdateMusicManager", "true", "MusicManager");
		Assert.Equal("AudioSource: volume 0\n", Send("SetGameMusicInFG", "false", "MusicManager"));
		// After UpdateMusicManager with "true", a restart begins at volume 0.
		Assert.StartsWith("AudioSource: volume 0\n", Send("Start", null, "MusicManager"));
		Assert.Equal("AudioSource: stop\n", Send("StopGameMusic", null, "MusicManager"));
	}

	[Fact]
	public void AppPromoFromTheSecondLaunchOnAndroid()
	{
		Player.Load(RuntimePlatform.Android);
		// The first launch counts as 1, which shows no promo; the second counts as 2, which shows
		// it.
		Assert.DoesNotContain("showAppPromo", log.ToString());
		Player.Load(RuntimePlatform.Android);
		Assert.Contains("GameLaunches=2", log.ToString());
		Assert.Contains("showAppPromo", log.ToString());
	}

	[Fact]
	public void TapjoyConnectsByPlatform()
	{
		Player.Load(RuntimePlatform.Android);
		Assert.Contains("attached\nTapjoy: connect YOUR_TAPJOY_APP_ID [enable_logging, False]", log.ToString());
		Player.Load(RuntimePlatform.IPhonePlayer);
		Assert.Contains("[TJC_OPTION_ENABLE_LOGGING, False], [TJC_OPTION_COLLECT_MAC_ADDRESS, 1]", log.ToString());
		// Cleared so that Tapjoy lines from the earlier loads cannot match.
		log.GetStringBuilder().Clear();
		Player.Load(RuntimePlatform.LinuxPlayer);
		Assert.DoesNotContain("Tapjoy", log.ToString());
	}

	[Fact]
	public void DeviceFeaturesReachTheActivityOnlyOnAndroid()
	{
		Player.Load(RuntimePlatform.Android);
		Assert.Contains("startVibrate(100)", Send("PerformVibrate"));
		Assert.Contains("isNetworkAvailable()", Send("isNetwrokAvailable"));
		Player.Load(RuntimePlatform.LinuxPlayer);
		// Off Android the message prints nothing, and low RAM reads false.
		Assert.Equal("", Send("PerformVibrate"));
		Assert.False(PluginManager.Instance.isLowRam());
	}

	[Fact]
	public void ScreenShotPathArrivesAsOneArgument()
	{
		Player.Load(RuntimePlatform.Android);
		// The space in the path must survive as part of one argument.
		Assert.Contains("shareMyScreenShot(/sdcard/a b.png)\n", Send("shareMyScreenShot", "/sdcard/a b.png"));
	}

	[Fact]
	public void MissionDatesFallBackOffAndroid()
	{
		Player.Load(RuntimePlatform.IPhonePlayer);
		// Off Android the date helpers return empty, false and "00:00" instead of calling the
		// activity.
		Assert.Equal("", PluginManager.Instance.getTodaysDateStr());
		Assert.False(PluginManager.Instance.isDateAfter("2026-12-12"));
		Assert.Equal("00:00", PluginManager.Instance.remainingTimeForNextMission());
	}

	[Fact]
	public void PurchasesAreAnsweredUnpaidAndSuccessesAddCoins()
	{
		Player.Load(RuntimePlatform.Android);
		// An unpaid purchase request is answered with the failure path. The two successes then add
		// 1000 + 20000.
		Assert.EndsWith("buy_coins_2()\nBuy_Controller: purchase failed\n", Send("buy_coins_2"));
		Send("buy_1_success");
		Send("buy_3_success");
		Assert.Equal(21000, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void AdsFreeHidesBannersAndShowsNoAdAfter()
	{
		Player.Load(RuntimePlatform.Android);
		Assert.Matches("Top banner .* hidden\n.*Bottom banner .* hidden", Send("buy_ads_free_success"));
		// Reloading shows that the stored AdsFree value, not object state, keeps every ad from
		// showing.
		Player.Load(RuntimePlatform.Android);
		Assert.DoesNotContain("shown", Send("ShowTopBannerAd") + Send("showBottomBannerAd") + Send("ShowFullScreenAd"));
	}

	[Fact]
	public void LowMemoryIsSet()
	{
		Player.Load(RuntimePlatform.Android);
		Send("low_ram_memory");
		Assert.True(Player_Controller.IsLowMemory);
	}

	[Fact]
	public void OneBannerAtATimeAndTheInterstitialShows()
	{
		Player.Load(RuntimePlatform.Android);
		// Showing one banner first hides the other one.
		Assert.Matches("^AdMob: Bottom .* hidden\nAdMob: Top .* shown\n$", Send("ShowTopBannerAd"));
		Assert.Matches("^AdMob: Top .* hidden\nAdMob: Bottom .* shown\n$", Send("showBottomBannerAd"));
		Assert.Contains("interstitial YOUR_ADMOB_INTERSTITIAL_ID shown", Send("ShowFullScreenAd"));
	}

	[Fact]
	public void WatchedVideoAddsItsRewardOnce()
	{
		Player.Load(RuntimePlatform.Android);
		// Loading twice checks that the replaced completion handler pays only once: 100 coins, not
		// 200.
		Player.Load(RuntimePlatform.Android);
		Assert.True(PluginManager.Instance.isVideoRewardReady());
		Send("ShowRewardVideoFreeCoins");
		Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void ScoresInsideTheBoundsAreReportedAndUnlockAchievements()
	{
		Player.Load(RuntimePlatform.Android);
		Assert.Contains("leaderboard shown", Send("OnClickLeaderBoard"));
		// Scores of 1 and 99999999 are dropped while 2 and 99999998 are reported, so accepted
		// scores lie strictly between those bounds.
		Assert.Equal("", Send("SubmitScoreToLeaderBoard", "1") + Send("SubmitScoreToLeaderBoard", "99999999"));
		Assert.Equal("Social: score 2 reported to YOUR_LEADERBOARD_ID\n", Send("SubmitScoreToLeaderBoard", "2"));
		// A score of 1000 meets the first two thresholds, 100 and 1000, but not 10000.
		Assert.EndsWith("ID_1 unlocked\nSocial: achievement YOUR_ACHIEVEMENT_ID_2 unlocked\n", Send("SubmitScoreToLeaderBoard", "1000"));
		Assert.Contains("ID_3 unlocked", Send("SubmitScoreToLeaderBoard", "99999998"));
	}

	[Fact]
	public void FacebookActivatesAndShares()
	{
		Player.Load(RuntimePlatform.Android);
		Assert.Contains("app activated", Send("FacebookAppActivation"));
		Assert.Contains("feed share of YOUR_GAME_NAME", Send("CallFBShare"));
	}
}
