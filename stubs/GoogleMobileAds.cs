// Stand-in for the Google Mobile Ads plugin, which is not rebuilt: each ad logs what it is asked to do.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top, Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		protected string ad;

		public InterstitialAd(string adUnitId)
		{
			ad = "interstitial " + adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("AdMob: " + ad + " loaded");
		}

		public void Show()
		{
			Console.WriteLine("AdMob: " + ad + " shown");
		}
	}

	public class BannerView : InterstitialAd
	{
		public BannerView(string adUnitId, AdSize size, AdPosition position) : base(adUnitId)
		{
			ad = position + " banner " + adUnitId;
		}

		public void Hide()
		{
			Console.WriteLine("AdMob: " + ad + " hidden");
		}
	}
}
