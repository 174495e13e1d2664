// Stand-in for Unity's AudioListener: the master volume.
namespace UnityEngine;

public class AudioListener {
	public static float volume = 1;
}
