using UnityEngine;

/// <summary>
/// Native web view over the game: the more-games page or the exit page; ismoreGamesShowing is set
/// while either shows.
/// </summary>
public class WebViewTest : MonoBehaviour {
	
	public static WebViewTest mee;
	public static bool ismoreGamesShowing = false;
	WebViewObject webViewObject;
	
	void Awake () {
		mee = this;
		webViewObject = new WebViewObject();
	}
	
	public void myStart(){
		showPage(LoadXML.moreGamesLink);
	}
	
	public void myStart2(){
		showPage(LoadXML.exitLink);
	}
	
	void showPage(string url){
		webViewObject.LoadURL(url);
		webViewObject.SetVisibility(true);
		ismoreGamesShowing = true;
	}
	
	public void hidWebView(){
		webViewObject.SetVisibility(false);
		ismoreGamesShowing = false;
	}
}
