// Stand-in for Unity's Application: level loads (done by Host at the end of the frame) and links.
using System.Collections.Generic;

namespace UnityEngine;

public class Application {
	internal static List<string> levels = new List<string>();
	public static int loadedLevel { get; internal set; }

	public static void LoadLevel(string name) {
		Host.level = name;
	}

	public static void LoadLevel(int index) {
		LoadLevel(levels[index]);
	}

	public static void OpenURL(string url) {
		Debug.Log("OpenURL " + url);
	}
}
