// Stand-in for Unity's MonoBehaviour: coroutines and Invoke by name, on scaled time.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour {
	internal bool awoken, started;

	public void StartCoroutine(string methodName) {
		if (Host.Call(this, methodName) is IEnumerator routine) {
			Host.Run(this, routine);
		}
	}

	public void Invoke(string methodName, float time) {
		Host.Run(this, Later(methodName, time));
	}

	IEnumerator Later(string methodName, float time) {
		yield return new WaitForSeconds(time);
		Host.Call(this, methodName);
	}

	public static void print(object message) {
		Debug.Log(message);
	}
}
