/*
 * Drives the main menu. BtnController switches among the menu, bot-selection and bike-selection
 * panels, opens store pages or quits the app. WatchVideo plays a rewarded Unity Ads video; when
 * the video finishes, the requested amount is added to the TotalCoins PlayerPrefs key and a
 * congratulation panel appears. Screen sleep is turned off on start, and the time scale is reset
 * to 1 every frame.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Advertisements;


public class MainMenu_Script : MonoBehaviour 
{
	
	public GameObject BIKESelection,AttachmentSystem,gos_Cong,gos_VideoNotAvaiable,BotSelection;

	private int cashAdded;
	
	static Dictionary<string,int> lw;
	private string zoneId = "rewardedVideo";

	void Start () 
	{
		AdsScript.ShowTopLeftBanner (); 
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}
	void Update()
	{
		
		
	
		// Resetting the time scale every frame means a pause or slowdown left over from gameplay
		// cannot persist while this menu is active.
		Time.timeScale=1f;
	}
	public void BtnController(string btnName)
	{
		switch (btnName)
		{
		case "Play":
			BotSelection.SetActive (true);
			this.gameObject.SetActive (false);
			this.Invoke ("adrequest", 0.5f);
			break;
		case "Rate":
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.shootergame"); 
			break;
		case "Bot Selection Next":
			BIKESelection.SetActive (true);
			BotSelection.SetActive (false);
			break;
		case "Bot Selection Back":
			BotSelection.SetActive (false);
			this.gameObject.SetActive (true);
			break;
		case "More":			
			Application.OpenURL ("https://play.google.com/store/apps/dev?id=0000000000000000000");
			break;
		case "Attachments":
			this.Invoke ("ShowAdmob", 0.5f);
			break;
		case "Exit":
			Application.Quit ();
			break;
		}
	}
	void adrequest()
	{
	}
	void ShowAdmob()
	{
		AttachmentSystem.SetActive (true);
		this.gameObject.SetActive (false);
	}
	public void WatchVideo(string bonusPoints)
	{       
		
		// int.Parse throws on text that is not a whole number, so the button must pass digits such
		// as "100". The amount is kept in cashAdded until the result callback arrives.
		cashAdded = int.Parse (bonusPoints);
		
		if(string.IsNullOrEmpty(zoneId))
		{
			zoneId = null;
			
		}
		
		if(Advertisement.IsReady(zoneId))
		{
			Advertisement.Show(zoneId, new ShowOptions { resultCallback = HandleShowResult });
		}
		else
		{
			gos_VideoNotAvaiable.SetActive(true);
			this.Invoke ("VideoNotShow", 3f);
		}

}
	void VideoNotShow()
	{
		
		gos_VideoNotAvaiable.SetActive(false);

	}

		
	void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:

			// Coins are added only when the video reports Finished, using the amount from the most
			// recent WatchVideo call; for example, 500 stored coins plus a "100" button gives 600.
			// A skipped video changes neither the coins nor the UI.
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt ("TotalCoins")+cashAdded);
			
				CloseDialogue();
				Congratulaion();

			
			break;
		case ShowResult.Skipped:
			Debug.LogWarning("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogWarning("Video failed to show.");
			
		
				CloseDialogue();
				gos_VideoNotAvaiable.SetActive(true);
				// The not-available notice hides itself three seconds later through VideoNotShow,
				// the same timing used when no video was ready.
				this.Invoke ("VideoNotShow", 3f);

			
			break;
		}


	}           
	public void Congratulaion()
	{

		gos_Cong.SetActive(true);


	}
	public void CloseDialogue()
	{
		gos_Cong.SetActive (false);
	}	         
}
