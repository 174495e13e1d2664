// Stand-in for the Chartboost plug-in's events.
using System;

public class ChartboostAndroidManager {
	public static Action<string> didCacheInterstitialEvent;
	public static Action<string> didFinishInterstitialEvent;
}
