using UnityEngine;

/// <summary>
/// Bonus points of the round, shown on the mission complete panel.
/// </summary>
public class MissionComplete : MonoBehaviour 
{
	public static int timeBonus;
	public static int missionCompleteBonus;
}
