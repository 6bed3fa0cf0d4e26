/*
 * Connects to the Tapjoy service once at startup, choosing the app ID, key and logging option name
 * by platform. On Android it first attaches the current thread to the JVM through AndroidJNI. On
 * iPhone it adds one extra option to the same flags dictionary, and on any other platform no
 * connect request is sent.
 */
using UnityEngine;
using System.Collections.Generic;


public class TapJoyWrapper : MonoBehaviour
{
	private string ANDROID_TAP_JOY_APP_ID = "YOUR_TAPJOY_APP_ID";
	private string ANDROID_TAP_JOY_SECRET_KEY = "YOUR_TAPJOY_SECRET_KEY";
	
	private string IPHONE_TAP_JOY_APP_ID = "YOUR_TAPJOY_APP_ID";
	private string IPHONE_TAP_JOY_SECRET_KEY = "YOUR_TAPJOY_SECRET_KEY";
	
	static string ENABLE_LOGGING_IOS = "TJC_OPTION_ENABLE_LOGGING";
	static string ENABLE_LOGGING_ANDROID = "enable_logging";
	
	// Use this for initialization
	void Start ()
	{		
		if (Application.platform == RuntimePlatform.Android) 
		{ 
			AndroidJNI.AttachCurrentThread();						
		}
		//initialzing Tap Joy Dashboard!
		Dictionary<string , object> connectFlags = new Dictionary<string, object>();
		if (Application.platform == RuntimePlatform.Android) 
		{
			// Logging is switched off. The two platforms expect different key names for this same
			// option, so each branch uses its own constant.
			connectFlags.Add (ENABLE_LOGGING_ANDROID, false);
		    TapjoyPlugin.RequestTapjoyConnect(ANDROID_TAP_JOY_APP_ID , ANDROID_TAP_JOY_SECRET_KEY, connectFlags);
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer) 
		{
			connectFlags.Add (ENABLE_LOGGING_IOS  , false);
			connectFlags.Add ("TJC_OPTION_COLLECT_MAC_ADDRESS", "1");
			TapjoyPlugin.RequestTapjoyConnect(IPHONE_TAP_JOY_APP_ID , IPHONE_TAP_JOY_SECRET_KEY, connectFlags);
		}			
	}
}
