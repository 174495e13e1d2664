// Stand-in for the Chartboost ad plug-in: calls are logged; a cached ad raises the cache event and
// a shown ad is closed at once, raising the finish event.
using UnityEngine;

public class ChartboostAndroid {
	public static void init(string appId, string appSignature, bool cacheFirst) {
		Debug.Log("ChartboostAndroid.init " + appId);
	}

	public static void cacheInterstitial(string location) {
		Debug.Log("ChartboostAndroid.cacheInterstitial " + location);
		ChartboostAndroidManager.didCacheInterstitialEvent?.Invoke(location);
	}

	public static void showInterstitial(string location) {
		Debug.Log("ChartboostAndroid.showInterstitial " + location);
		ChartboostAndroidManager.didFinishInterstitialEvent?.Invoke(location);
	}
}
