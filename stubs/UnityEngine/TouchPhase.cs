// Stand-in for Unity's TouchPhase.
namespace UnityEngine;

public enum TouchPhase {
	Moved
}
