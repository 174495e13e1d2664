// Stand-in for the native web view plug-in: the page it loads and whether it shows are logged.
using UnityEngine;

public class WebViewObject {
	public void LoadURL(string url) {
		Debug.Log("WebViewObject.LoadURL " + url);
	}

	public void SetVisibility(bool visible) {
		Debug.Log("WebViewObject.SetVisibility " + visible);
	}
}
