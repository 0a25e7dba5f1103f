using UnityEngine;

public class PlayerSelection_Script : MonoBehaviour 
{
	/// <summary>
	/// Scene name of the chosen map. LevelSelection_Script shows its levels and Loading loads it.
	/// </summary>
	public static string loadedLevelName;
	public GameObject menuObj;
	public GameObject levelObj;

	// Each map button passes its scene name, such as "Only_de_dust".
	public void BtnController(string btnName)
	{
		loadedLevelName = btnName;
		menuObj.SetActive(false);
		levelObj.SetActive(true);
	}
}
