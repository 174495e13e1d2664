// Stand-in for the rate prompt plug-in's events.
using System;

public class RateMeListener {
	public static Action OnRateClickedEvent;
	public static Action OnRemindMeClickedEvent;
}
