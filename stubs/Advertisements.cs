// Stand-in for the Unity Ads service, which is not rebuilt: it is ready only after Initialize, and Show prints that an ad was shown.
// It has no video to play, so a video it shows reports Finished.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished, Skipped, Failed }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string gameId, bool testMode) { initialized = true; }
		public static bool IsReady() { return initialized; }
		public static bool IsReady(string zoneId) { return initialized; }
		public static void Show() { Console.WriteLine("Advertisement: ad shown"); }

		public static void Show(string zoneId, ShowOptions options)
		{
			Console.WriteLine("Advertisement: video shown in " + zoneId);
			options.resultCallback(ShowResult.Finished);
		}
	}
}
