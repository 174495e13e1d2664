// Stand-in for the Google Analytics plug-in: a component whose event hits are logged.
using UnityEngine;

public class Analytics : MonoBehaviour {
	public static Analytics Instance;
	public static Analytics gua;

	void Awake() {
		Instance = gua = this;
	}

	public void sendEventHit(string category, string action, string label, int value) {
		Debug.Log("Analytics.sendEventHit " + category + " " + action);
	}
}
