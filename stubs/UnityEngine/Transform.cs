// Stand-in for Unity's Transform: a position that follows its parent's, with no rotation or scale.
namespace UnityEngine;

public class Transform : Component {
	public Vector3 localPosition;
	public Transform parent;

	public Vector3 position {
		get { return parent == null ? localPosition : parent.position + localPosition; }
		set { localPosition = parent == null ? value : value - parent.position; }
	}

	public void Translate(float x, float y, float z) {
		localPosition = localPosition + new Vector3(x, y, z);
	}
}
