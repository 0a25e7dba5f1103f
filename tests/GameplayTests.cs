/*
 * Drives the one gameplay scene that Program builds for all four maps. Each test sets shared
 * statics of GuiController, GameController or MissionComplete and runs frames through SceneTest's
 * Open, Click and Engine.Run. It then checks which panels are active, the HUD's Text values and
 * colour, Time.timeScale and the ad lines printed.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : SceneTest
{
	[Fact]
	public void HudShowsBonusesTimerAndEnemies()
	{
		MissionComplete.timeBonus = 50;
		MissionComplete.missionCompleteBonus = 200;
		PlayerPrefs.SetInt("TotalCoins", 300);
		// 125.7 seconds is 2 minutes and 5.7 seconds, so the expected 02:05 drops the fraction,
		// and 9.5 below gives 00:09 the same way.
		GameController.timeCount = 125.7f;
		GameController.TotalEnemies = 10;
		Open("Only_de_aztec");
		// These three objects carry the Flesh tag after the scene is built, so the expected 10/7
		// pairs TotalEnemies, which is 10, with 10 minus these 3.
		for(int i = 0; i < 3; i++)
			new GameObject("Enemy").tag = "Flesh";
		Engine.Run(0.1f);
		Assert.Equal("50$", TextOf("TimeBonus").text);
		Assert.Equal("200$", TextOf("MissionBonus").text);
		Assert.Equal("300$", TextOf("TotalScore").text);
		Assert.Equal("02:05", TextOf("Timer").text);
		Assert.Equal("10/7", TextOf("Enemies").text);
		GameController.timeCount = 75f;
		Engine.Run(0.1f);
		Assert.Equal("01:15", TextOf("Timer").text);
		Assert.NotEqual(Color.red, TextOf("Timer").color);
		GameController.timeCount = 9.5f;
		Engine.Run(0.1f);
		Assert.Equal("00:09", TextOf("Timer").text);
		Assert.Equal(Color.red, TextOf("Timer").color);
	}

	[Fact]
	public void GameOverShowsItsPanelAndSlowsTime()
	{
		Open("Only_de_dust");
		GuiController.gameOver = true;
		Engine.Run(0.5f);
		Assert.True(Shown("GameOverPanel"));
		Assert.False(Shown("GamePlayPanel"));
		Assert.Equal(1, Count("AdsScript: ShowAdOnLevelCompleteOrPause"));
		Assert.Equal(0.001f, Time.timeScale);
	}

	[Fact]
	public void MissionCompleteShowsItsPanelAfterOneSecond()
	{
		Open("Only_de_dust");
		GuiController.missionComplete = true;
		Engine.Run(0.9f);
		Assert.False(Shown("MissionCompletePanel"));
		Engine.Run(1f);
		Assert.True(Shown("MissionCompletePanel"));
		Assert.Equal(1, Count("AdsScript: ShowAdOnLevelCompleteOrPause"));
	}

	[Fact]
	public void PanelOrderPauseThenGameOverThenMissionComplete()
	{
		Open("Only_de_city");
		// Pause comes before both flags are set. The test expects the pause panel to hold off game
		// over until Resume, and game over in turn to hold off mission complete.
		Click("BtnController Pause");
		GuiController.gameOver = true;
		GuiController.missionComplete = true;
		Engine.Run(0.5f);
		Assert.True(Shown("PausePanel"));
		Assert.False(Shown("GameOverPanel"));
		Click("BtnController Resume", 2f);
		Assert.True(Shown("GameOverPanel"));
		Assert.False(Shown("MissionCompletePanel"));
	}

	[Fact]
	public void PausePanelButtons()
	{
		Open("Only_de_nuke");
		Click("BtnController Pause");
		Assert.True(Shown("PausePanel"));
		Assert.False(Shown("GamePlayPanel"));
		Assert.Equal(0f, Time.timeScale);
		Click("BtnController Resume");
		Assert.False(Shown("PausePanel"));
		Assert.True(Shown("GamePlayPanel"));
		Assert.Equal(1f, Time.timeScale);
		Click("BtnController Pause");
		// This keeps the old panel. Engine clears its object list when a scene loads, so the
		// panel's absence after Restart shows the map was rebuilt.
		GameObject panel = Find("PausePanel");
		Click("BtnController Restart");
		Assert.Equal("Only_de_nuke", Scene);
		Assert.DoesNotContain(panel, Engine.objects);
		Click("BtnController Pause");
		SliderController.dogSelection = true;
		Click("BtnController Menu", 1.1f);
		Assert.Equal("Menu", Scene);
		// The Menu button clears dogSelection, while DogSelection below sets it.
		Assert.False(SliderController.dogSelection);
	}

	[Fact]
	public void MissionCompletePanelButtons()
	{
		// SceneTest's constructor clears this name, and Next is expected to land on this same map.
		PlayerSelection_Script.loadedLevelName = "Only_de_aztec";
		Open("Only_de_aztec");
		GuiController.missionComplete = true;
		Engine.Run(1.1f);
		GameObject panel = Find("MissionCompletePanel");
		Click("BtnController Next", 1.1f);
		Assert.Equal("Only_de_aztec", Scene);
		Assert.DoesNotContain(panel, Engine.objects);
		GuiController.missionComplete = true;
		Engine.Run(1.1f);
		Click("BtnController DogSelection", 1.1f);
		Assert.Equal("Menu", Scene);
		Assert.True(SliderController.dogSelection);
	}

	[Fact]
	public void SettingPanel()
	{
		Open("Only_de_dust");
		Click("Setting");
		Assert.True(Shown("settingPannel"));
		Assert.False(Shown("GamePlayPanel"));
		Assert.Equal(0f, Time.timeScale);
		Click("settingsResume");
		Assert.False(Shown("settingPannel"));
		Assert.True(Shown("GamePlayPanel"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void PanelButtonsDoNothingWhilePanelsAreHidden()
	{
		Open("Only_de_city");
		GameObject panel = Find("GamePlayPanel");
		// No object in the gameplay scene bears these names, so Program.Click does not filter them
		// and passes each to GuiController's BtnController. The test expects that method to ignore
		// them while their panels are hidden.
		foreach(string button in new[] { "Resume", "Restart", "Menu", "DogSelection", "Next" })
			Click("BtnController " + button);
		Engine.Run(2f);
		Assert.Equal("Only_de_city", Scene);
		Assert.Contains(panel, Engine.objects);
		Assert.False(Shown("loadingPanel"));
	}

	[Fact]
	public void GameOverPanelMenuButtonsReachTheMenu()
	{
		// Each pass reopens the map, and the 2 seconds of frames let the button's load reach the
		// menu.
		foreach(string button in new[] { "Menu", "DogSelection" })
		{
			Open("Only_de_aztec");
			GuiController.gameOver = true;
			Engine.Run(0.5f);
			Click("BtnController " + button, 2f);
			Assert.Equal("Menu", Scene);
			Assert.Equal(button == "DogSelection", SliderController.dogSelection);
		}
	}
}
