/*
 * Shows one of four level-selection groups, marks which of its sixteen levels are open, and turns
 * a level button press into a stored level index. Each frame, Update reads the map name held in
 * PlayerSelection_Script.loadedLevelName, activates that map's root object, deactivates the other
 * three, and runs that map's handler. The handler reads PlayerPrefs keys of the form prefix_LevelN
 * and, for each one that qualifies, swaps the locked button for the unlocked one at index N-1.
 * BtnController writes the chosen index to the "SelectLevel" key, hides this panel and shows the
 * loading object. The Back case and the Back method return to the menu in two different ways.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelSelection_Script : MonoBehaviour {

	//	levelSelectionTo aztec start from here
	public GameObject[] de_aztec_UnLockedButton;
	/// <summary>
	/// Paired with the unlocked array above: element i of each array is one of two versions of the
	/// same level button. The handler needs at least sixteen elements in each array, because it
	/// reaches index 15 whenever the key for level 16 is 1.
	/// </summary>
	public GameObject[] de_aztec_LockedButton;
	//	levelSelectionTo aztec End here

//	levelSelectionTo dust start from here
	public GameObject[] de_dust_UnLockedButton;
	/// <summary>
	/// Same pairing and sixteen-element need as the aztec arrays.
	/// </summary>
	public GameObject[] de_dust_LockedButton;
	//	levelSelectionTo dust End here

//	levelSelectionTo city start from here
	public GameObject[] de_city_UnLockedButton;
	/// <summary>
	/// Same pairing and sixteen-element need as the aztec arrays.
	/// </summary>
	public GameObject[] de_city_LockedButton;
	//	levelSelectionTo city End here

//	levelSelectionTo nuke start from here
	public GameObject[] de_nuke_UnLockedButton;
	/// <summary>
	/// Same pairing and sixteen-element need as the aztec arrays.
	/// </summary>
	public GameObject[] de_nuke_LockedButton;
//	levelSelectionTo nuke End here

	public GameObject loading;
	/// <summary>
	/// Shown by the Back case in place of levelObj, so this way of returning to the menu happens
	/// inside the current scene without loading another one.
	/// </summary>
	public GameObject menuObj;
	/// <summary>
	/// The panel holding the level buttons; every case in BtnController deactivates it.
	/// </summary>
	public GameObject levelObj;
	/// <summary>
	/// Root objects of the four map groups. When the stored name matches one of the four strings,
	/// that group is made active and the other three inactive; otherwise none of them is touched.
	/// </summary>
	public GameObject de_aztec;
	public GameObject de_dust;
	public GameObject de_city;
	public GameObject de_nuke;

	static Dictionary<string,int> lv;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	


			// The four checks are separate ifs, but the name can equal only one of the strings, so
			// at most one branch runs per frame. Because this runs every frame, PlayerPrefs is
			// reread each frame, so a key set to 1 elsewhere shows up on the next frame.
			if(PlayerSelection_Script.loadedLevelName == "Only_de_aztec")
			{
			// The handler runs before its group is activated. SetActive on a child sets that
			// child's own flag even while its parent is inactive, so this order does not change
			// the result.
			De_Aztec_LevelHandler();
			de_aztec.SetActive(true);
			de_dust.SetActive(false);
			de_city.SetActive(false);
			de_nuke.SetActive(false);
			}
			
			if(PlayerSelection_Script.loadedLevelName == "Only_de_city")
			{
			De_City_LevelHandler();
			de_aztec.SetActive(false);
			de_dust.SetActive(false);
			de_city.SetActive(true);
			de_nuke.SetActive(false);
			}
		
			if(PlayerSelection_Script.loadedLevelName == "Only_de_dust")
			{
			De_Dust_LevelHandler();
			de_aztec.SetActive(false);
			de_dust.SetActive(true);
			de_city.SetActive(false);
			de_nuke.SetActive(false);
			}
		
			if(PlayerSelection_Script.loadedLevelName == "Only_de_nuke")
			{
			De_Nuke_LevelHandler();
			de_aztec.SetActive(false);
			de_dust.SetActive(false);
			de_city.SetActive(false);
			de_nuke.SetActive(true);
			}
		






	}

	// De - Aztec
	void De_Aztec_LevelHandler()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so level 1 counts as open
		// both on a fresh install and when its key is 1. Only some other stored value, such as 2,
		// leaves its button as it was.
		if(PlayerPrefs.GetInt("aztec_Level1") == 0 || PlayerPrefs.GetInt("aztec_Level1") == 1 )
		{
			de_aztec_UnLockedButton[0].SetActive(true);
			// The handlers only ever open buttons: no line turns a locked button back on. A level
			// shown as open therefore stays open for the life of these objects, even if its key
			// later changes.
			de_aztec_LockedButton[0].SetActive(false);
		}
		
		// Levels 2 to 16 open only on an exact value of 1. An unset key reads as 0 and leaves that
		// pair of buttons unchanged.
		if(PlayerPrefs.GetInt("aztec_Level2") == 1 )
		{
			de_aztec_UnLockedButton[1].SetActive(true);
			de_aztec_LockedButton[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level3") == 1 )
		{
			de_aztec_UnLockedButton[2].SetActive(true);
			de_aztec_LockedButton[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level4") == 1 )
		{
			de_aztec_UnLockedButton[3].SetActive(true);
			de_aztec_LockedButton[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level5") == 1 )
		{
			de_aztec_UnLockedButton[4].SetActive(true);
			de_aztec_LockedButton[4].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level6") == 1 )
		{
			de_aztec_UnLockedButton[5].SetActive(true);
			de_aztec_LockedButton[5].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level7") == 1 )
		{
			de_aztec_UnLockedButton[6].SetActive(true);
			de_aztec_LockedButton[6].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level8") == 1 )
		{
			de_aztec_UnLockedButton[7].SetActive(true);
			de_aztec_LockedButton[7].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level9") == 1 )
		{
			de_aztec_UnLockedButton[8].SetActive(true);
			de_aztec_LockedButton[8].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level10") == 1 )
		{
			de_aztec_UnLockedButton[9].SetActive(true);
			de_aztec_LockedButton[9].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level11") == 1 )
		{
			de_aztec_UnLockedButton[10].SetActive(true);
			de_aztec_LockedButton[10].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level12") == 1 )
		{
			de_aztec_UnLockedButton[11].SetActive(true);
			de_aztec_LockedButton[11].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level13") == 1 )
		{
			de_aztec_UnLockedButton[12].SetActive(true);
			de_aztec_LockedButton[12].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level14") == 1 )
		{
			de_aztec_UnLockedButton[13].SetActive(true);
			de_aztec_LockedButton[13].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("aztec_Level15") == 1 )
		{
			de_aztec_UnLockedButton[14].SetActive(true);
			de_aztec_LockedButton[14].SetActive(false);
		}
		
		// The key number and the array index differ by one: aztec_Level16 maps to index 15, the
		// last slot the handler touches.
		if(PlayerPrefs.GetInt("aztec_Level16") == 1 )
		{
			de_aztec_UnLockedButton[15].SetActive(true);
			de_aztec_LockedButton[15].SetActive(false);
		}	
	}
	

	// De - City
	
	void De_City_LevelHandler()
	{
		// Same rules as the aztec handler, with keys prefixed city_: level 1 opens when its key
		// reads 0 or 1, and levels 2 to 16 open only at 1.
		if(PlayerPrefs.GetInt("city_Level1") == 0 || PlayerPrefs.GetInt("city_Level1") == 1 )
		{
			de_city_UnLockedButton[0].SetActive(true);
			de_city_LockedButton[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level2") == 1 )
		{
			de_city_UnLockedButton[1].SetActive(true);
			de_city_LockedButton[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level3") == 1 )
		{
			de_city_UnLockedButton[2].SetActive(true);
			de_city_LockedButton[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level4") == 1 )
		{
			de_city_UnLockedButton[3].SetActive(true);
			de_city_LockedButton[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level5") == 1 )
		{
			de_city_UnLockedButton[4].SetActive(true);
			de_city_LockedButton[4].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level6") == 1 )
		{
			de_city_UnLockedButton[5].SetActive(true);
			de_city_LockedButton[5].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level7") == 1 )
		{
			de_city_UnLockedButton[6].SetActive(true);
			de_city_LockedButton[6].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level8") == 1 )
		{
			de_city_UnLockedButton[7].SetActive(true);
			de_city_LockedButton[7].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level9") == 1 )
		{
			de_city_UnLockedButton[8].SetActive(true);
			de_city_LockedButton[8].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level10") == 1 )
		{
			de_city_UnLockedButton[9].SetActive(true);
			de_city_LockedButton[9].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level11") == 1 )
		{
			de_city_UnLockedButton[10].SetActive(true);
			de_city_LockedButton[10].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level12") == 1 )
		{
			de_city_UnLockedButton[11].SetActive(true);
			de_city_LockedButton[11].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level13") == 1 )
		{
			de_city_UnLockedButton[12].SetActive(true);
			de_city_LockedButton[12].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level14") == 1 )
		{
			de_city_UnLockedButton[13].SetActive(true);
			de_city_LockedButton[13].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level15") == 1 )
		{
			de_city_UnLockedButton[14].SetActive(true);
			de_city_LockedButton[14].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("city_Level16") == 1 )
		{
			de_city_UnLockedButton[15].SetActive(true);
			de_city_LockedButton[15].SetActive(false);
		}	
	}
		
	// De - DUST
	void De_Dust_LevelHandler()
	{
		// Same rules again, with keys prefixed dust_ and the dust button arrays.
		if(PlayerPrefs.GetInt("dust_Level1") == 0 || PlayerPrefs.GetInt("dust_Level1") == 1 )
		{
			de_dust_UnLockedButton[0].SetActive(true);
			de_dust_LockedButton[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level2") == 1 )
		{
			de_dust_UnLockedButton[1].SetActive(true);
			de_dust_LockedButton[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level3") == 1 )
		{
			de_dust_UnLockedButton[2].SetActive(true);
			de_dust_LockedButton[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level4") == 1 )
		{
			de_dust_UnLockedButton[3].SetActive(true);
			de_dust_LockedButton[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level5") == 1 )
		{
			de_dust_UnLockedButton[4].SetActive(true);
			de_dust_LockedButton[4].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level6") == 1 )
		{
			de_dust_UnLockedButton[5].SetActive(true);
			de_dust_LockedButton[5].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level7") == 1 )
		{
			de_dust_UnLockedButton[6].SetActive(true);
			de_dust_LockedButton[6].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level8") == 1 )
		{
			de_dust_UnLockedButton[7].SetActive(true);
			de_dust_LockedButton[7].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level9") == 1 )
		{
			de_dust_UnLockedButton[8].SetActive(true);
			de_dust_LockedButton[8].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level10") == 1 )
		{
			de_dust_UnLockedButton[9].SetActive(true);
			de_dust_LockedButton[9].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level11") == 1 )
		{
			de_dust_UnLockedButton[10].SetActive(true);
			de_dust_LockedButton[10].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level12") == 1 )
		{
			de_dust_UnLockedButton[11].SetActive(true);
			de_dust_LockedButton[11].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level13") == 1 )
		{
			de_dust_UnLockedButton[12].SetActive(true);
			de_dust_LockedButton[12].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level14") == 1 )
		{
			de_dust_UnLockedButton[13].SetActive(true);
			de_dust_LockedButton[13].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level15") == 1 )
		{
			de_dust_UnLockedButton[14].SetActive(true);
			de_dust_LockedButton[14].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("dust_Level16") == 1 )
		{
			de_dust_UnLockedButton[15].SetActive(true);
			de_dust_LockedButton[15].SetActive(false);
		}
	}

	
	// De - Nuke
	
	void De_Nuke_LevelHandler()
	{
		// Same rules again, with keys prefixed nuke_ and the nuke button arrays.
		if(PlayerPrefs.GetInt("nuke_Level1") == 0 || PlayerPrefs.GetInt("nuke_Level1") == 1 )
		{
			de_nuke_UnLockedButton[0].SetActive(true);
			de_nuke_LockedButton[0].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level2") == 1 )
		{
			de_nuke_UnLockedButton[1].SetActive(true);
			de_nuke_LockedButton[1].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level3") == 1 )
		{
			de_nuke_UnLockedButton[2].SetActive(true);
			de_nuke_LockedButton[2].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level4") == 1 )
		{
			de_nuke_UnLockedButton[3].SetActive(true);
			de_nuke_LockedButton[3].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level5") == 1 )
		{
			de_nuke_UnLockedButton[4].SetActive(true);
			de_nuke_LockedButton[4].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level6") == 1 )
		{
			de_nuke_UnLockedButton[5].SetActive(true);
			de_nuke_LockedButton[5].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level7") == 1 )
		{
			de_nuke_UnLockedButton[6].SetActive(true);
			de_nuke_LockedButton[6].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level8") == 1 )
		{
			de_nuke_UnLockedButton[7].SetActive(true);
			de_nuke_LockedButton[7].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level9") == 1 )
		{
			de_nuke_UnLockedButton[8].SetActive(true);
			de_nuke_LockedButton[8].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level10") == 1 )
		{
			de_nuke_UnLockedButton[9].SetActive(true);
			de_nuke_LockedButton[9].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level11") == 1 )
		{
			de_nuke_UnLockedButton[10].SetActive(true);
			de_nuke_LockedButton[10].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level12") == 1 )
		{
			de_nuke_UnLockedButton[11].SetActive(true);
			de_nuke_LockedButton[11].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level13") == 1 )
		{
			de_nuke_UnLockedButton[12].SetActive(true);
			de_nuke_LockedButton[12].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level14") == 1 )
		{
			de_nuke_UnLockedButton[13].SetActive(true);
			de_nuke_LockedButton[13].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level15") == 1 )
		{
			de_nuke_UnLockedButton[14].SetActive(true);
			de_nuke_LockedButton[14].SetActive(false);
		}
		
		if(PlayerPrefs.GetInt("nuke_Level16") == 1 )
		{
			de_nuke_UnLockedButton[15].SetActive(true);
			de_nuke_LockedButton[15].SetActive(false);
		}	
	}

	public void BtnController(string btnName)
	{
		// Button names map to zero-based indexes: "LevelSelectionN" stores N-1, so
		// "LevelSelection12" stores 11. All four maps share the single key SelectLevel, which
		// therefore holds only the position and not the map. A name with no case does nothing at
		// all.
		switch(btnName)
		{	
			//	LevelSelectionTo_DE_AZTEC start from here

		case "LevelSelection1":
		
			// The stored value can be read back through PlayerPrefs.GetInt right away in the same
			// run, even though no Save call follows.
			PlayerPrefs.SetInt("SelectLevel" , 0);
			// Every level case follows the same order: store the index first, then show loading
			// and hide this panel, then remove the top-left banner and call AdsScript.ShowBackint.
			loading.SetActive(true);
			levelObj.SetActive(false);
		// The banner is removed before ShowBackint is called, the same pairing the Back case uses
		// with ShowBackunity.
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();

			break;
		case "LevelSelection2":
	
			PlayerPrefs.SetInt("SelectLevel", 1);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
			
		case "LevelSelection3":

			PlayerPrefs.SetInt("SelectLevel", 2);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection4":

			PlayerPrefs.SetInt("SelectLevel" , 3);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection5":

			PlayerPrefs.SetInt("SelectLevel" , 4);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection6":

			PlayerPrefs.SetInt("SelectLevel" , 5);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection7":

			PlayerPrefs.SetInt("SelectLevel" , 6);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection8":

			PlayerPrefs.SetInt("SelectLevel" , 7);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection9":

			PlayerPrefs.SetInt("SelectLevel" , 8);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection10":

			PlayerPrefs.SetInt("SelectLevel" , 9);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
			
		case "LevelSelection11":

			PlayerPrefs.SetInt("SelectLevel" , 10);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection12":

			PlayerPrefs.SetInt("SelectLevel" , 11);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection13":

			PlayerPrefs.SetInt("SelectLevel" , 12);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection14":

			PlayerPrefs.SetInt("SelectLevel" , 13);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection15":

			PlayerPrefs.SetInt("SelectLevel" , 14);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
			
		case "LevelSelection16":

			PlayerPrefs.SetInt("SelectLevel" , 15);
			loading.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();
			break;
		
			
		// This case stays in the current scene: it reactivates menuObj and hides the level panel
		// without loading anything, unlike the Back method below.
		case "Back":
			menuObj.SetActive(true);
			levelObj.SetActive(false);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackunity ();
			break;
		}
	}
	public void Back()
	{
		// Replaces the whole current scene with the one named Menu, using Application.LoadLevel,
		// so every object here, this panel included, is unloaded.
		Application.LoadLevel("Menu");
	}
	void Level_Locked_UnLocked()
	{
		// Writes 1 under keys Level2 up to LevelN inclusive, where N is the length of the aztec
		// unlocked array. With sixteen buttons that is Level2 through Level16, fifteen keys in
		// all, and Level1 is never written.
		for(int i=2;i<=de_aztec_UnLockedButton.Length;i++)
		{
			PlayerPrefs.SetInt("Level"+i,1);
		}
	}
}
