// Stand-in for Unity's Screen: a 1280 x 720 landscape phone screen.
namespace UnityEngine;

public class Screen {
	public static int width = 1280;
	public static int height = 720;
	public static int sleepTimeout;
}
