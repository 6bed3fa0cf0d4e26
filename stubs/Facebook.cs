// Stand-in for the Facebook SDK, which is not rebuilt: it logs what it is asked to do.
using System;

namespace Facebook.Unity
{
	public static class FB
	{
		public static void ActivateApp()
		{
			Console.WriteLine("FB: app activated");
		}

		public static void FeedShare(Uri link, string linkName)
		{
			Console.WriteLine("FB: feed share of " + linkName + " " + link);
		}
	}
}
