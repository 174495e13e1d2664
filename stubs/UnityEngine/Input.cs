// Stand-in for Unity's Input: what Host injects for one frame (the vertical axis stays until set
// again).
namespace UnityEngine;

public class Input {
	public static Vector3 mousePosition;
	internal static bool mouseDown;
	internal static string key;
	internal static Touch[] touches = new Touch[0];
	internal static float vertical;

	public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

	public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());

	public static bool GetKeyDown(string name) => key == name;

	public static int touchCount => touches.Length;

	public static Touch GetTouch(int index) => touches[index];

	public static float GetAxis(string axisName) => axisName == "Vertical" ? vertical : 0;
}
