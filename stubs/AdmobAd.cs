// Stand-in for the AdMob ad plug-in: the interstitial request is logged.
using UnityEngine;

public class AdmobAd {
	static AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() {
		return instance;
	}

	public void LoadInterstitialAd(bool option) {
		Debug.Log("AdmobAd.LoadInterstitialAd " + option);
	}
}
