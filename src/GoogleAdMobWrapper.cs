/*
 * Creates a top banner, a bottom banner and an interstitial on Start, and loads each one. It then
 * shows them on request unless the stored AdsFree value is 1. Hiding does not check ads free, so
 * banners can still be taken down after the purchase.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleAdMobWrapper : MonoBehaviour
{
	private string TOP_BANNER_AD_ID = "YOUR_ADMOB_TOP_BANNER_ID";
	private string BOTTOM_BANNER_AD_ID = "YOUR_ADMOB_BOTTOM_BANNER_ID";
	private string INTERSTITIAL_AD_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
	
	private BannerView topBanner;
	private BannerView bottomBanner;
	private InterstitialAd interstitial;
	/// <summary>
	/// One request object is reused for every load, the first ones and the reloads.
	/// </summary>
	private AdRequest request = new AdRequest.Builder().Build();
	
	public static GoogleAdMobWrapper Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	void Start()
	{
		topBanner = new BannerView(TOP_BANNER_AD_ID, AdSize.Banner, AdPosition.Top);
		topBanner.LoadAd(request);
		bottomBanner = new BannerView(BOTTOM_BANNER_AD_ID, AdSize.Banner, AdPosition.Bottom);
		bottomBanner.LoadAd(request);
		interstitial = new InterstitialAd(INTERSTITIAL_AD_ID);
		interstitial.LoadAd(request);
	}
	
	// Once ads free is bought, no banner or interstitial is shown.
	bool IsAdsFree()
	{
		// Only the value 1 counts; a missing key reads as 0 and leaves ads on.
		return GameManager.Instance.getAdsFree() == 1;
	}
	
	/// <summary>
	/// Every show and hide method needs Start to have run first, because until then the ad fields
	/// are null.
	/// </summary>
	public void ShowTopBannerAd()
	{
		if(!IsAdsFree())
			topBanner.Show();
	}
	
	public void ShowBottomBannerAd()
	{
		if(!IsAdsFree())
			bottomBanner.Show();
	}
	
	public void HideTopBannerAd()
	{
		topBanner.Hide();
	}
	
	public void HideBottomBannerAd()
	{
		bottomBanner.Hide();
	}
	
	public void ShowInterstitial()
	{
		if(IsAdsFree())
			return;
		interstitial.Show();
		// The next interstitial is loaded for the next call.
		interstitial.LoadAd(request);
	}
}
