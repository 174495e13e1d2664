using UnityEngine;

/// <summary>
/// The race HUD; time is the race time as shown.
/// </summary>
public class RaceUIMobileSample : MonoBehaviour {
	
	public static string time = "";
}
