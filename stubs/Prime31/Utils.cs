// Stand-in for the Prime31 plug-ins' helper that logs a result object.
using UnityEngine;

namespace Prime31;

public class Utils {
	public static void logObject(object obj) {
		Debug.Log(obj);
	}
}
