using UnityEngine;

/// <summary>
/// The player's bike; score is the last race's, totalscore the running total.
/// </summary>
public class MotorControl : MonoBehaviour {
	
	public static int score;
	public static int totalscore;
}
