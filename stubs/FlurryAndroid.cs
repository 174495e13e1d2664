// Stand-in for the Flurry analytics plug-in: events are logged.
using UnityEngine;

public class FlurryAndroid {
	public static void logEvent(string eventName) {
		Debug.Log("FlurryAndroid.logEvent " + eventName);
	}
}
