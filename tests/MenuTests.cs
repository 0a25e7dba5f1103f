/*
 * Walks the menu scene that Program.Menu builds, where clicks move between the main menu, the bot,
 * bike and level screens. Each test checks which objects are active, the PlayerPrefs values saved,
 * the ad and URL lines printed, and which scene loads next.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// With the bike screen shown, the map click reaches PlayerSelection_Script.BtnController. That
	/// method stores the map as loadedLevelName and swaps the screen for LevelSelection.
	/// </summary>
	void ToLevelScreen(string map)
	{
		Open("Menu");
		Click("BtnController Play");
		Click("BtnController Bot Selection Next");
		Click("BtnController " + map);
	}

	[Fact]
	public void MainMenuMovesBetweenItsScreens()
	{
		Screen.sleepTimeout = 0;
		Open("Menu");
		Assert.Equal(1, Count("AdsScript: ShowTopLeftBanner"));
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Click("BtnController Play");
		Assert.True(Shown("BotSelection"));
		Assert.False(Shown("MainMenu"));
		Click("BtnController Bot Selection Back");
		Assert.True(Shown("MainMenu"));
		Assert.False(Shown("BotSelection"));
		Click("BtnController Play");
		Click("BtnController Bot Selection Next");
		Assert.True(Shown("BIKESelection"));
		Assert.False(Shown("BotSelection"));
	}

	[Fact]
	public void AttachmentsShowAfterHalfASecond()
	{
		Open("Menu");
		// After 0.4 seconds the screen is still hidden, and after 0.6 in all it is shown.
		Click("BtnController Attachments", 0.4f);
		Assert.False(Shown("AttachmentSystem"));
		Engine.Run(0.2f);
		Assert.True(Shown("AttachmentSystem"));
		Assert.False(Shown("MainMenu"));
	}

	[Fact]
	public void RateMoreAndExit()
	{
		Engine.quit = false;
		Open("Menu");
		Click("BtnController Rate");
		Click("BtnController More");
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.shootergame", output.ToString());
		Assert.Contains("OpenURL: https://play.google.com/store/apps/dev?id=0000000000000000000", output.ToString());
		Click("BtnController Exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MapChoiceShowsItsLevelsBySavedProgress()
	{
		// A saved 1 unlocks a level and a 2 keeps it locked. Level 1 shows unlocked with nothing
		// saved, though a saved 2 locks even level 1, as the nuke test below checks.
		PlayerPrefs.SetInt("dust_Level2", 1);
		PlayerPrefs.SetInt("dust_Level3", 2);
		ToLevelScreen("Only_de_dust");
		Assert.False(Shown("BIKESelection"));
		Assert.True(Shown("de_dust"));
		Assert.False(Shown("de_aztec") || Shown("de_city") || Shown("de_nuke"));
		Assert.True(Shown("LevelSelection1") && Shown("LevelSelection2") && Shown("LevelSelection3_Locked"));
		Assert.False(Shown("LevelSelection1_Locked") || Shown("LevelSelection2_Locked") || Shown("LevelSelection3"));
	}

	[Fact]
	public void UnlockRuleEdges()
	{
		ToLevelScreen("Only_de_nuke");
		// LevelSelection3 names objects in the scene, and with nothing saved for nuke all of them
		// are hidden. So Program.Click returns early, and SelectLevel stays at GetInt's default of
		// 0.
		Click("BtnController LevelSelection3");
		Assert.Equal(0, PlayerPrefs.GetInt("SelectLevel"));
		Assert.False(Shown("Loading"));
		Assert.True(Shown("LevelSelection"));
		foreach(int saved in new[] { 1, 2 })
		{
			PlayerPrefs.SetInt("nuke_Level1", saved);
			PlayerPrefs.SetInt("nuke_Level16", saved);
			ToLevelScreen("Only_de_nuke");
			Assert.Equal(saved == 1, Shown("LevelSelection1"));
			Assert.Equal(saved == 1, Shown("LevelSelection16"));
			Assert.Equal(saved != 1, Shown("LevelSelection16_Locked"));
		}
	}

	[Fact]
	public void LevelButtonSavesLevelAndShowsLoading()
	{
		PlayerPrefs.SetInt("aztec_Level3", 1);
		ToLevelScreen("Only_de_aztec");
		// Run(0) runs no frames, so this checks the click alone. Button 3 saves SelectLevel as 2,
		// and the two ad calls print back to back.
		Click("BtnController LevelSelection3", 0f);
		Assert.Equal(2, PlayerPrefs.GetInt("SelectLevel"));
		Assert.True(Shown("Loading"));
		Assert.False(Shown("LevelSelection"));
		Assert.Contains("AdsScript: RemoveTopLeftBanner\nAdsScript: ShowBackint", output.ToString());
	}

	[Fact]
	public void LevelScreenBackButtons()
	{
		ToLevelScreen("Only_de_city");
		Click("BtnController Back");
		Assert.True(Shown("BIKESelection"));
		Assert.False(Shown("LevelSelection"));
		Assert.Equal(1, Count("AdsScript: ShowBackunity"));
		Click("BtnController Only_de_city");
		// Back with no argument is a separate method, and from the level screen it leads to the
		// main menu.
		Click("Back");
		Assert.True(Shown("MainMenu"));
		Assert.False(Shown("LevelSelection"));
	}

	[Fact]
	public void LoadingShowsTheAdAndLoadsTheChosenMap()
	{
		Advertisement.initialized = false;
		ToLevelScreen("Only_de_city");
		Click("BtnController LevelSelection1", 0.9f);
		Assert.True(Advertisement.initialized);
		Assert.Equal("Menu", Scene);
		Engine.Run(0.2f);
		Assert.Equal("Only_de_city", Scene);
		Assert.Equal(1, Count("Advertisement: ad shown"));
	}

	[Fact]
	public void VideoNotAvailableBeforeAdsAreInitialised()
	{
		Advertisement.initialized = false;
		Open("Menu");
		// With ads not initialised, the test expects the not-available panel, gone within 3
		// seconds, and no coins.
		Click("WatchVideo 100");
		Assert.True(Shown("VideoNotAvaiable"));
		Engine.Run(3f);
		Assert.False(Shown("VideoNotAvaiable"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void WatchedVideoAddsCoinsThatTheHudShows()
	{
		Advertisement.initialized = false;
		PlayerPrefs.SetInt("TotalCoins", 20);
		Open("Only_de_dust");
		Click("BtnController Pause");
		Click("BtnController Menu", 1.1f);
		// With no argument, Program.Click passes an empty string. Engine.Call prints the expected
		// FormatException, and the coins and panels stay unchanged.
		Click("WatchVideo");
		Assert.Contains("FormatException", output.ToString());
		Assert.False(Shown("Cong") || Shown("VideoNotAvaiable"));
		Assert.Equal(20, PlayerPrefs.GetInt("TotalCoins"));
		// Here the 100 coins are added and Cong shows. So ads are ready after reaching the menu
		// through the pause panel, unlike the direct Open in the test above.
		Click("WatchVideo 100");
		Assert.Equal(120, PlayerPrefs.GetInt("TotalCoins"));
		Assert.True(Shown("Cong"));
		Open("Only_de_dust");
		Assert.Equal("120$", TextOf("TotalScore").text);
	}
}
