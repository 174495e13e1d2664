using UnityEngine;

/// <summary>
/// Level progress shared between the menu and the race scenes.
/// </summary>
public class mynewmeu : MonoBehaviour {
	
	public static int levelstoopen;
	public static int LevelNum;
	public static int numbers;
}
