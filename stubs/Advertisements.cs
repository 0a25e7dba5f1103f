// Stand-in for the Unity Ads service, which is not rebuilt: it is ready only after Initialize, and Show prints that an ad was shown.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished, Skipped, Failed }

	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string gameId, bool testMode) { initialized = true; }
		public static bool IsReady() { return initialized; }
		public static void Show() { Console.WriteLine("Advertisement: ad shown"); }
	}
}
