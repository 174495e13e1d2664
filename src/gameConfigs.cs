/*
 * A persistent singleton that, on mobile builds, hooks up interstitial-ad and rate-prompt
 * callbacks, seeds default PlayerPrefs keys and then loads the menu scene. Static flags make
 * rateUs, buyPro, promoUs and postOnFacebook act only on their first call until the flag is
 * cleared, and OnDisable runs resetAll to clear the flags that method lists. Other scripts call
 * runActions with a page id. It logs analytics, shows or hides a native Android layout, and passes
 * that page's action list from LoadXML to loadActions, which starts ads, the rate prompt or a
 * promo prefab. Update polls the back key every frame to show or hide the web view.
 */
using UnityEngine;

using System.Collections.Generic;

using com.prime31;


public class gameConfigs : MonoBehaviour {
	
	/// <summary>
	/// Set to true right after Facebook.login is called, not from a login result; together with
	/// haspublishpermissions it decides whether postOnFacebook logs in first.
	/// </summary>
	public static bool isLoggedinOnFacebook =false;
	public static bool haspublishpermissions =false;
	/// <summary>
	/// Assigned in Awake so static code can reach the live instance.
	/// </summary>
	public static gameConfigs mee;
	static AndroidJavaObject pushwoosh;
	public static bool rateClickedOnce = false;
	public  static bool promoteClickOnce = false;
	static bool mgClickedOnce = false;
	static bool FbClickedOnce = false;
	static bool buyProClickedOnce = false;
	static bool gamePromoClickedOnce = false;
	static bool gamePromoClickedOnce2 = false;
	
	public static int adMobsCount = 0;
	
	public static bool rated = false;

	public static bool backClicked=false;
	/// <summary>
	/// Time.time of the last AdMob request. The start value of -120 lets the first request pass
	/// once Time.time exceeds AdmobTimer - 120; with a 60 s timer that is at once.
	/// </summary>
	public static float adshowenAt = -120f;
	public static string APP_ID = "com.calvivia.bikeracing2014pro";



	// Use this for initialization
	void Awake () {

		// Start loads another scene right away, and without this the object and its Update
		// back-key polling would be destroyed by that load.
		DontDestroyOnLoad(this.gameObject);
		print ("AWAke function called in gameconfigs");

		mee = this;

	}

	void Start() {
		
		if(LoadXML.ForMobile){
			ChartboostAndroid.init(LoadXML.CHARTBOOST_ID, LoadXML.CHARTBOOST_ID2, true);
			ChartboostAndroid.cacheInterstitial("splash-screen");
			
			ChartboostAndroidManager.didCacheInterstitialEvent += didCacheInterstitialEvent;
			ChartboostAndroidManager.didFinishInterstitialEvent += didFinishInterstitialEvent;
			
			RateMeListener.OnRateClickedEvent += OnRateClicked;
			RateMeListener.OnRemindMeClickedEvent += OnRemindMeClicked;
			// TimeSpan(days, hours, minutes, seconds), so the remind-me delay is one second.
			RateMe.setRemindMeDelay(new System.TimeSpan(0,0,0,1));
		}
		
		// Each key is written only when absent, so values saved in earlier runs survive. Flags are
		// stored as the strings "true" and "false", and NoAds is compared against "true" as a
		// string.
		if(!PlayerPrefs.HasKey(gameEnum.Bike2UnLocked)){
			PlayerPrefs.SetString(gameEnum.Bike2UnLocked, "false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Bike3UnLocked)){
			PlayerPrefs.SetString(gameEnum.Bike3UnLocked, "false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Bike4UnLocked)){
			PlayerPrefs.SetString(gameEnum.Bike4UnLocked, "false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Bike5UnLocked)){
			PlayerPrefs.SetString(gameEnum.Bike5UnLocked, "false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.NoAds)){
			PlayerPrefs.SetString(gameEnum.NoAds, "false");
		}
		
		// Both keys hold lists joined by underscores, which the more-games buttons split and
		// extend; each seed value becomes the first part of its list.
		if(!PlayerPrefs.HasKey("newgamename")){
			PlayerPrefs.SetString("newgamename", "somegame");
		}
		
		if(!PlayerPrefs.HasKey("oldgames")){
			PlayerPrefs.SetString("oldgames", "alloldgames");
		}
		
		// The scene loads after the seeding, so menu scripts find every key present; a
		// sleepTimeout of -1 keeps the screen from dimming.
		Application.LoadLevel("new menu");
		Screen.sleepTimeout = -1;
	}
	
	void ResetAllPLayerPrefs(){
		
	}



	void  UnlockAllPlayerPrefs (){
		
	}
		
		 void didCacheInterstitialEvent(string location){
			Debug.Log("didCacheInterstitialEvent: " + location);
		}
		
		 void didFinishInterstitialEvent(string param){
			Debug.Log("didFinishInterstitialEvent: " + param);
		}
		
	
	
	public static void resetAll(){
		rateClickedOnce = false;
		mgClickedOnce = false;
		FbClickedOnce = false;
		buyProClickedOnce = false;
		gamePromoClickedOnce = false;
		gamePromoClickedOnce2 = false;
		
		
	}
	
	
	
	public static void  postOnFacebook(){
		if(!FbClickedOnce){
			if(!isLoggedinOnFacebook || !haspublishpermissions){
				Facebook.login();
				isLoggedinOnFacebook = true;
				haspublishpermissions = true;
			}
			// The post follows the login request immediately, without waiting for it to finish.
			Facebook.post("I have scored " + MotorControl.totalscore + " points!", completionHandler);
			FbClickedOnce = true;
		}
	}
	
	
	/// <summary>
	/// Logs the error when one is given, otherwise logs the post result object.
	/// </summary>
	public static void  completionHandler( string error, object result ){
		if( error != null ) {
			Debug.LogError( error );
		}
		else {
			Prime31.Utils.logObject( result );
		}
	}
	
	public static void  moreGames(){
		
		// Nothing here sets mgClickedOnce, so each call opens the web view again.
		if(!mgClickedOnce){
			WebViewTest.mee.myStart();
		}
		
	}
	
	
	public static void  rateUs(){
		if(!rateClickedOnce){
			UnityEngine.Application.OpenURL ("market://details?id="+APP_ID);
			rateClickedOnce = true;
		}
	}
	
	public static void  buyPro(){
		if(!buyProClickedOnce){
			UnityEngine.Application.OpenURL ("market://details?id="+APP_ID);
			buyProClickedOnce = true;
		}
	}
	
	public static void  promoUs(){
		if(!promoteClickOnce){
			UnityEngine.Application.OpenURL (LoadXML.imgLinkTo);
			promoteClickOnce = true;
		}
	}
	
	
	void showAdMobAd(){
		
		// Runs only when AdmobTimer seconds have passed since the last AdMob request and NoAds is
		// not "true"; for example, adshowenAt 100 and a timer of 30 pass after time 130.
		if( UnityEngine.Time.time > (adshowenAt + LoadXML.AdmobTimer) && PlayerPrefs.GetString(gameEnum.NoAds) != "true") {
			// With AdmobMaxReq 3, counts 0 through 3 request AdMob and later calls show a
			// Chartboost interstitial instead. That branch leaves adshowenAt unchanged, so the
			// timer stays anchored to the last AdMob request.
			if(adMobsCount >  LoadXML.AdmobMaxReq){
				ChartboostAndroid.showInterstitial("splash-screen");
			}else{
				adshowenAt = UnityEngine.Time.time;
				AdmobAd.Instance ().LoadInterstitialAd (false);
				Analytics.gua.sendEventHit("admobt","AdmobNeat LoadAndShow",null,-1);
			}
			
			adMobsCount++;
			print("adMobsCount" + adMobsCount);
		}
	}
	
	
	
	void forRateCheck(){
		// On Android the back button arrives as Escape. It hides the more-games web view if it is
		// showing, otherwise it calls myStart2.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Debug.Log("unity Clicked...onEscp");
			backClicked = true;
			if(WebViewTest.ismoreGamesShowing){
				Debug.Log("unity Hidinggg clicked hidWebView");
				WebViewTest.mee.hidWebView();
			}else{
				Debug.Log("unity EEEEEEEEEEEEEscape clicked");
				WebViewTest.mee.myStart2();
			}
			
		}
	}
	
	// RateMe callbacks.
	public void OnRateClicked()
	{
		backClicked = false;
		Debug.Log("RateMePluginExample - Rate button clicked");
	}
	
	public void OnRemindMeClicked()
	{
		Debug.Log("Rate RemindMe button clicked backClicked"+backClicked);
		backClicked = false;
	}
	
	void  OnDisable (){
		resetAll();
	}
	void  Update (){
		
		
		forRateCheck();
		
	}
	
	
	private int k;
	private string action = string.Empty;

	
	/// <summary>
	/// Does nothing off mobile. The four known pages run their action lists, hide the native layout
	/// on the menu and in-game pages and show it on the complete and fail pages; any other page
	/// string is only logged as an action.
	/// </summary>
	public void runActions(string page,int levelNo){
		if(!LoadXML.ForMobile){
			print("runActions..You Don't Have Mobile..?");return;
		}
		print("Unittyy Running ADActions" + page);
		if(page == LoadXML.MENU_page){
			loadActions(LoadXML.MENUfs);
			FlurryAndroid.logEvent("Menu");
			if (Analytics.Instance) { Analytics.gua.sendEventHit("pages","Menu",null,-1); }
			AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
			jc.CallStatic("hideLayout");
		}else if(page == LoadXML.INGAME_page){
			
			loadActions(LoadXML.INGAMEfs);
			FlurryAndroid.logEvent("InGame " + levelNo);
			if (Analytics.Instance) { Analytics.gua.sendEventHit("pages","InGame " + levelNo,null,-1); }
			AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
			jc.CallStatic("hideLayout");
		}else if(page == LoadXML.LEVELCOMPLETE_page){
			loadActions(LoadXML.LEVELCOMPLETEfs);
			FlurryAndroid.logEvent("LevelComplete " + levelNo);
			if (Analytics.Instance) { Analytics.gua.sendEventHit("pages","LevelComplete " + levelNo,null,-1); }
			AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
			jc.CallStatic("showLayout");
		}else if(page == LoadXML.LEVELFAIL_page){
			loadActions(LoadXML.LEVELFAILfs);
			FlurryAndroid.logEvent("LevelFail " + levelNo);
			if (Analytics.Instance) { Analytics.gua.sendEventHit("pages","LevelFail " + levelNo,null,-1); }
			AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
			jc.CallStatic("showLayout");
		}else{
			FlurryAndroid.logEvent("Action_"+page + "_" + levelNo);
			if (Analytics.Instance) { Analytics.gua.sendEventHit("Action ",page,null,-1); }
		}
	}
	



	/// <summary>
	/// Runs the actions in list order, using the fields k and action as loop state; strings
	/// matching no known action are skipped. The Chartboost action shows only after
	/// NewMenu.showedtimes passes 2.
	/// </summary>
	void loadActions(List<string> allActions){
		
		for(k = 0 ; k < allActions.Count ; k++){
			action = allActions[k];
			Debug.Log("unity Run Action****************"+ action);
			if(action == LoadXML.ACTION_Admob){
				showAdMobAd();
			}else if(action == LoadXML.ACTION_Chart){
				if(NewMenu.showedtimes > 2 && PlayerPrefs.GetString(gameEnum.NoAds) != "true") {
					ChartboostAndroid.showInterstitial("splash-screen");
				}
			}else if(action == LoadXML.ACTION_Rate){
				RateMe.askToRate(APP_ID,"Congratulationsss..", "Please rate BIKE RACING 2014 Pro and Play Next Level!", "Rate", null, "Cancle");
			}else if(action == LoadXML.ACTION_Promo){
				print("can load Promo Img");
				// A new PromoSet instance is created each time this action appears.
				UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("PromoSet"));
			}
		}
		
	}
	
}
