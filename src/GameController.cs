using UnityEngine;

/// <summary>
/// Round state that the rest of the game sets and GuiController's HUD reads.
/// </summary>
public class GameController : MonoBehaviour 
{
	public static float timeCount;			// time left in the round, in seconds
	public static int TotalEnemies;			// enemies at the start of the round
}
