// Stand-in for Unity's Debug: the log goes to standard output.
using System;

namespace UnityEngine;

public class Debug {
	public static void Log(object message) {
		Console.WriteLine(message);
	}

	public static void LogError(object message) {
		Console.WriteLine("ERROR " + message);
	}
}
