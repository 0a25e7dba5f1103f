using UnityEngine;
using UnityEngine.UI;

public class GuiController : MonoBehaviour 
{	
	public string[] message;
	/// <summary>
	/// These statics are read every frame by GameManager, so other scripts end a round by setting
	/// them. Statics survive scene loads, which is why Start resets them.
	/// </summary>
	public static bool gameOver;			//for gameover condition
	public static bool missionComplete;		// for mission compleate condition

	public static string strGameOverReason;

	/// <summary>
	/// Set false once the end-of-round ad is requested, so per-frame GameManager does not request
	/// it again.
	/// </summary>
	public bool ads=true;
	public GameObject loadingPanel;
	public GameObject GamePlayPanel;			//UI PANEL CONTAINING BUTTON AND TEXTS
	public GameObject PausePanel;				//PANELS FOR DIFFERENT PANEL CONDITION
	public GameObject GameOverPanel;
	public GameObject MissionCompletePanel;
	public GameObject settingPannel;
	
	public Text missionBonusText;				//Missioncomplete panel text for bonus points
	public Text timeBonusText;
	public Text totalScoreText;
	public Text timeText;                      //timer text
	public Text enemiesText;                   // enemies remaining text

	public static bool pause = false;
	private bool isMissionCompleteApear;
	int remain;								//Enemies Remains 

	public void Setting()
	{
		GamePlayPanel.SetActive(false);
		settingPannel.SetActive(true);
		Time.timeScale = 0f;
	}
	public void settingsResume()
	{
		GamePlayPanel.SetActive(true);
		settingPannel.SetActive(false);
		Time.timeScale = 1f;
	}



	void Start ()  
	{
		AdsScript.ShowTopLeftBanner ();
		Time.timeScale = 1;
		pause = false;		                              //DEFAULT VALUES 
		gameOver = false;
		missionComplete = false;
		isMissionCompleteApear = false;
		PlayerPrefs.SetInt("missionComplete",0);
	}
	void OnEnable()                                   // CALLED WHEN PANELS ARE MARKED ENABLED
	{
	}

	/// <summary>
	/// Checked in order: pause, then gameOver, then missionComplete. While pause is true, neither
	/// end panel is shown.
	/// </summary>
	void GameManager()                                // CONDITIONAL STATEMENT FOR GAMEPLAY PANELS.
	{
		if(pause==true)                               // certain panels are enables certain are disabled as required.
		{
			PausePanel.SetActive(true);
		}
		else if(gameOver==true)
		{
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			GameOverPanel.SetActive(true);

			if(ads)
			{
			AdsScript.RemoveTopLeftBanner ();
			AdsScript.ShowAdOnLevelCompleteOrPause ();
			ads = false;
			}


			// Time slows almost to a stop instead of freezing at 0. Time-scaled movement and
			// timers still creep forward.
			Time.timeScale=.001f;
		}
		else if(missionComplete==true && ads)
		{
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			if(!isMissionCompleteApear)
			{
			isMissionCompleteApear = true;
			// Invoke counts scaled time, so at timeScale 1 the panel appears after one second. At
			// timeScale 0 it never appears.
			this.Invoke("MissionCompleteDialogueApear",1f);
			ads = false;
			}

		}
	}

	void MissionCompleteDialogueApear()

	{
		MissionCompletePanel.SetActive (true);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowAdOnLevelCompleteOrPause ();
	}

	// Update is called once per frame
	void Update () 										//FUNCTION IS CALLED ONCE PER FRAME
	{
		// The whole HUD refresh depends on timeBonusText being assigned. The other Text fields are
		// used unchecked.
		if(timeBonusText)                                  //TO WRITE TIME BONUS IN PANEL
		{
			timeBonusText.text = MissionComplete.timeBonus+"$";
			missionBonusText.text = MissionComplete.missionCompleteBonus+"$";
			totalScoreText.text = PlayerPrefs.GetInt("TotalCoins")+"$";
			string timetext=null;                           // LOCAL VARIABLES
			// Example: timeCount 125.7 gives 2 minutes and 5 seconds, shown as "02:05".
			int tempSeconds = (int)GameController.timeCount % 60;
			int tempMinutes = (int)GameController.timeCount / 60;
			if(tempSeconds < 10)
			{
				timetext = tempMinutes.ToString("00") + ":0" + tempSeconds;
			}
			else
			{
				timetext = tempMinutes.ToString("00") + ":" + tempSeconds;
			}
			timeText.text = timetext;                     // SETTING TIMER CHANGES.
			// Nothing here sets the colour back, so the text stays red for the rest of the scene.
			if(GameController.timeCount<10)               // CONDITION FOR CHANGES IN TIMER COLOUR 
			{                                            
				timeText.color = Color.red; 
			}
			
			
			// FOR ENEMIES REMAINING COUNT UPADTE IN TEXT.
			remain = GameController.TotalEnemies - GameObject.FindGameObjectsWithTag ("Flesh").Length;
			// Example: TotalEnemies 10 with 3 objects tagged "Flesh" shows "10/7".
			enemiesText.text = GameController.TotalEnemies + "/" +remain;
			
		}
		//game controller calls game manager per fream
		GameManager();

	}
	
	public void BtnController(string btnName)
	{
		if(btnName == "Pause")
		{
			GamePlayPanel.SetActive(false);
			PausePanel.SetActive(true);
			pause = true;
			AdsScript.RemoveTopLeftBanner ();
			AdsScript.ShowAdOnLevelCompleteOrPause ();
			Time.timeScale = 0;
		}

		// GameObject.Find only returns active objects, so each block below acts only while its
		// panel is showing. This is why "Restart" and "Menu" can behave differently on each panel.
		if(GameObject.Find("PausePanel"))
		{
			if(btnName == "Resume")
			{
				pause = false;
				GamePlayPanel.SetActive(true);
				PausePanel.SetActive(false);
				Time.timeScale = 1;
			}
			else if(btnName == "Restart")
			{
				// timeScale is global and persists across scene loads, so it is restored before
				// reloading.
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
			}
			else if(btnName == "Menu")
			{
				Time.timeScale = 1;
				SliderController.dogSelection=false;
				// Menu does not load a scene directly. It stores the name that Loading reads, then
				// shows the loading panel.
				PlayerSelection_Script.loadedLevelName="Menu";
				 loadingPanel.SetActive (true);
				AdsScript.RemoveTopLeftBanner ();
			}
		}
		if(GameObject.Find("GameOverPanel"))
		{
			if(btnName == "Restart")
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
			}
			else if(btnName == "Menu")
			{
				// GameManager holds time at .001 while gameOver is set, so the loading would wait.
				gameOver = false;
				Time.timeScale = 1;
				SliderController.dogSelection=false;
				PlayerSelection_Script.loadedLevelName="Menu";
				loadingPanel.SetActive (true);
			}
			else if(btnName == "DogSelection")
			{
				gameOver = false;
				Time.timeScale = 1;
				SliderController.dogSelection=true;
				PlayerSelection_Script.loadedLevelName="Menu";
				loadingPanel.SetActive (true);
			}
		}
		if(GameObject.Find("MissionCompletePanel"))
		{
			if(btnName == "Next")
			{
				Time.timeScale = 1;
				// loadedLevelName is not set here, so whatever name is already stored gets used.
				loadingPanel.SetActive (true);

			}
			else if(btnName == "Menu")
			{
				SliderController.dogSelection=false;
				PlayerSelection_Script.loadedLevelName="Menu";
				loadingPanel.SetActive (true);
			}
			else if(btnName == "DogSelection")
			{
				SliderController.dogSelection=true;
				PlayerSelection_Script.loadedLevelName="Menu";
				loadingPanel.SetActive (true);
			}
		}
	}
}
