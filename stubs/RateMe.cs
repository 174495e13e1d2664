// Stand-in for the rate prompt plug-in: the prompt is logged and the player answers "remind me".
using System;
using UnityEngine;

public class RateMe {
	static TimeSpan remindMeDelay;

	public static void setRemindMeDelay(TimeSpan delay) {
		remindMeDelay = delay;
	}

	public static void askToRate(string appId, string title, string message, string rateButton, string cancelButton) {
		askToRate(appId, title, message, rateButton, null, cancelButton);
	}

	public static void askToRate(string appId, string title, string message, string rateButton, string remindButton, string cancelButton) {
		Debug.Log("RateMe.askToRate " + appId + ": " + title + " " + message + " [" + rateButton + "] [" + cancelButton + "], reminds after " + remindMeDelay);
		RateMeListener.OnRemindMeClickedEvent?.Invoke();
	}
}
