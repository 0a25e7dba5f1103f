/*
 * Initializes Unity Ads and waits one second of scaled time. It then starts polling for an ad and,
 * without waiting for that ad, begins asynchronously loading the scene named in
 * PlayerSelection_Script.loadedLevelName.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;

public class Loading : MonoBehaviour {


	// Use this for initialization
		IEnumerator Start()
	
	{
		
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		yield return new WaitForSeconds(1f);
		StartCoroutine(ShowAdWhenReady());
		
		Debug.Log (PlayerSelection_Script.loadedLevelName);
		Application.LoadLevelAsync(PlayerSelection_Script.loadedLevelName);
				
	}
		
		IEnumerator ShowAdWhenReady()
		
		{     while (!Advertisement.IsReady())
			
			
		{
			
			
			yield return null;  
			
		}
			
		Advertisement.Show();
			
		
	}

}
