using UnityEngine;

/// <summary>
/// The menu scene's script; showedtimes counts how often the menu has been shown.
/// </summary>
public class NewMenu : MonoBehaviour {
	
	public static int showedtimes = 0;
	
	void Start () {
		showedtimes++;
	}
}
