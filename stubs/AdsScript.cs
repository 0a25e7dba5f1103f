// Stand-in for the game's ad script, whose ad networks are not rebuilt: each call prints what it was asked and nothing more.
using System;

public static class AdsScript
{
	public static void ShowTopLeftBanner() { Console.WriteLine("AdsScript: ShowTopLeftBanner"); }
	public static void RemoveTopLeftBanner() { Console.WriteLine("AdsScript: RemoveTopLeftBanner"); }
	public static void ShowAdOnLevelCompleteOrPause() { Console.WriteLine("AdsScript: ShowAdOnLevelCompleteOrPause"); }
	public static void ShowBackint() { Console.WriteLine("AdsScript: ShowBackint"); }
	public static void ShowBackunity() { Console.WriteLine("AdsScript: ShowBackunity"); }
}
