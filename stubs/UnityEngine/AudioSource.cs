// Stand-in for Unity's AudioSource: it only keeps whether it is enabled.
namespace UnityEngine;

public class AudioSource : Behaviour {
}
