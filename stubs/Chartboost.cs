// Stand-in for the Chartboost plugin, which is not rebuilt: it logs what it is asked, and has a
// rewarded video only once one is cached.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		static bool cached;

		// One handler, so a watched video is reported once however often it is set.
		public static Action<CBLocation> didCompleteRewardedVideo;

		public static void CreateWithAppId(string appId, string appSignature)
		{
			Console.WriteLine("Chartboost: started " + appId);
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			cached = true;
			Console.WriteLine("Chartboost: rewarded video cached");
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return cached;
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (!cached)
				return;
			cached = false;
			Console.WriteLine("Chartboost: rewarded video watched");
			didCompleteRewardedVideo(location);
		}
	}
}
