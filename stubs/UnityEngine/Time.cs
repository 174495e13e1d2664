// Stand-in for Unity's Time: scaled game time, moved on by Host.Step.
namespace UnityEngine;

public class Time {
	public static float time;
	public static float deltaTime;
	public static float timeScale = 1;
}
