// Stand-in for the Facebook sign-in and posting service: calls are logged, login logs the player in
// with publish permission, and a post answers through its completion handler.
using System;
using UnityEngine;

namespace com.prime31;

public class Facebook {
	public static void login() {
		Debug.Log("Facebook.login with publish permission");
	}

	public static void post(string message, Action<string, object> completionHandler) {
		Debug.Log("Facebook.post " + message);
		completionHandler(null, "posted: " + message);
	}
}
