// The start: does the engine's part for the scripts. It builds the scenes in code, reads clicks from
// standard input, one a line as "Method [argument]", runs two seconds of frames after each and prints the screen.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Open("Menu");
		Engine.Run(2f);
		Print();
		string line;
		while(!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Click(line);
			Engine.Run(2f);
			Print();
		}
	}

	// Registers the scenes in build order, once, and loads the named one.
	public static void Open(string scene)
	{
		if(Engine.sceneNames.Count == 0)
		{
			Engine.AddScene("Menu", Menu);
			foreach(string map in new[] { "Only_de_aztec", "Only_de_dust", "Only_de_city", "Only_de_nuke" })
				Engine.AddScene(map, Gameplay);
		}
		Application.LoadLevel(scene);
		Engine.Run(Engine.frameTime);
	}

	// The buttons of a panel whose script is on another object, such as BotSelection's, which call the main menu.
	class Buttons : Component
	{
		public MonoBehaviour target;
	}

	// Calls the method on every active script that has it, and on the script that a shown panel's buttons call,
	// as a UI button calls its target. A click that names a button of the scene, such as a level's, needs it shown.
	public static void Click(string line)
	{
		string[] click = line.Trim().Split(' ', 2);
		if(click.Length > 1 && Engine.objects.Any(o => o.name == click[1]) && GameObject.Find(click[1]) == null)
			return;
		foreach(MonoBehaviour script in Engine.Active<MonoBehaviour>().Concat(Engine.Active<Buttons>().Select(b => b.target)).Distinct().ToList())
		{
			MethodInfo method = script.GetType().GetMethod(click[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if(method != null)
				Engine.Call(script, method, method.GetParameters().Length == 0 ? null : new object[] { click.Length > 1 ? click[1] : "" });
		}
	}

	public static void Print()
	{
		Console.WriteLine("Scene: " + Engine.sceneNames[Application.loadedLevel]);
		Console.WriteLine("Active: " + string.Join(", ", Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.name)));
		foreach(Text text in Engine.Active<Text>())
			Console.WriteLine(text.gameObject.name + ": " + text.text + " " + text.color);
	}

	static void Menu()
	{
		MainMenu_Script menu = new GameObject("MainMenu").AddComponent<MainMenu_Script>();
		menu.BotSelection = Hidden("BotSelection");
		menu.BotSelection.AddComponent<Buttons>().target = menu;
		menu.BIKESelection = Hidden("BIKESelection");
		menu.AttachmentSystem = Hidden("AttachmentSystem");
		menu.gos_Cong = Hidden("Cong");
		menu.gos_VideoNotAvaiable = Hidden("VideoNotAvaiable");

		LevelSelection_Script level = Hidden("LevelSelection").AddComponent<LevelSelection_Script>();
		level.levelObj = level.gameObject;
		level.menuObj = menu.BIKESelection;
		level.loading = Hidden("Loading");
		level.loading.AddComponent<Loading>();
		level.de_aztec = Map(level.levelObj, "aztec", out level.de_aztec_UnLockedButton, out level.de_aztec_LockedButton);
		level.de_dust = Map(level.levelObj, "dust", out level.de_dust_UnLockedButton, out level.de_dust_LockedButton);
		level.de_city = Map(level.levelObj, "city", out level.de_city_UnLockedButton, out level.de_city_LockedButton);
		level.de_nuke = Map(level.levelObj, "nuke", out level.de_nuke_UnLockedButton, out level.de_nuke_LockedButton);

		PlayerSelection_Script player = level.menuObj.AddComponent<PlayerSelection_Script>();
		player.menuObj = level.menuObj;
		player.levelObj = level.levelObj;
	}

	// A map container with 16 unlocked and 16 locked level buttons, the locked ones showing, named by the click they send.
	static GameObject Map(GameObject levelObj, string map, out GameObject[] unlocked, out GameObject[] locked)
	{
		GameObject container = Hidden("de_" + map, levelObj);
		unlocked = new GameObject[16];
		locked = new GameObject[16];
		for(int i = 0; i < 16; i++)
		{
			unlocked[i] = Hidden("LevelSelection" + (i + 1), container);
			locked[i] = new GameObject("LevelSelection" + (i + 1) + "_Locked", container);
		}
		return container;
	}

	// One gameplay scene serves all four maps.
	static void Gameplay()
	{
		GuiController gui = new GameObject("GuiController").AddComponent<GuiController>();
		gui.GamePlayPanel = new GameObject("GamePlayPanel");
		gui.PausePanel = Hidden("PausePanel");
		gui.GameOverPanel = Hidden("GameOverPanel");
		gui.MissionCompletePanel = Hidden("MissionCompletePanel");
		gui.settingPannel = Hidden("settingPannel");
		gui.totalScoreText = Label("TotalScore", gui.GamePlayPanel);
		gui.timeText = Label("Timer", gui.GamePlayPanel);
		gui.enemiesText = Label("Enemies", gui.GamePlayPanel);
		gui.timeBonusText = Label("TimeBonus", gui.MissionCompletePanel);
		gui.missionBonusText = Label("MissionBonus", gui.MissionCompletePanel);
		gui.loadingPanel = Hidden("loadingPanel");
		gui.loadingPanel.AddComponent<Loading>();
	}

	static GameObject Hidden(string name, GameObject parent = null)
	{
		GameObject hidden = new GameObject(name, parent);
		hidden.SetActive(false);
		return hidden;
	}

	static Text Label(string name, GameObject panel)
	{
		return new GameObject(name, panel).AddComponent<Text>();
	}
}
