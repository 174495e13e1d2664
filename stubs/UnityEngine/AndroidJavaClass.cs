// Stand-in for Unity's AndroidJavaClass: static calls into the Android activity are logged.
namespace UnityEngine;

public class AndroidJavaClass : AndroidJavaObject {
	string className;

	public AndroidJavaClass(string className) {
		this.className = className;
	}

	public void CallStatic(string methodName, params object[] args) {
		Debug.Log("AndroidJavaClass " + className + "." + methodName);
	}
}
