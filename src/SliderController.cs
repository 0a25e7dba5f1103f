using UnityEngine;

public class SliderController : MonoBehaviour 
{
	// Set by the in-game panels: true when the player goes back to pick a dog.
	public static bool dogSelection;
}
