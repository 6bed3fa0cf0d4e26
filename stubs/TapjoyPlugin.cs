// Stand-in for the Tapjoy ad service's plugin, which is not rebuilt: it logs the connect it is asked for.
using System;
using System.Collections.Generic;

public class TapjoyPlugin
{
	public static void RequestTapjoyConnect(string appID, string secretKey, Dictionary<string, object> flags)
	{
		Console.WriteLine("Tapjoy: connect " + appID + " " + string.Join(", ", flags));
	}
}
