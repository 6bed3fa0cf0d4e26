/*
 * Passes app activation, and a feed share of GAME_LINK titled GAME_NAME, on to the Facebook SDK.
 */
using System;
using UnityEngine;
using Facebook.Unity;

public class FBWrapper : MonoBehaviour
{
	private string GAME_LINK = "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME";
	private string GAME_NAME = "YOUR_GAME_NAME";
	
	public static FBWrapper Instance;
	
	void Awake()
	{
		Instance = this;
	}
	
	public void ActivateApp()
	{
		FB.ActivateApp();
	}
	
	public void CallFBFeed()
	{
		// new Uri throws if GAME_LINK is not a valid absolute URI.
		FB.FeedShare(link: new Uri(GAME_LINK), linkName: GAME_NAME);
	}
}
