// Stand-in for Unity's UnityEngine.Object: a name, the implicit bool and object creation.
namespace UnityEngine;

public class Object {
	public string name;
	internal bool destroyed;

	public static implicit operator bool(Object o) {
		return o != null && !o.destroyed && !(o is Component c && c.gameObject.destroyed);
	}

	public static Object Instantiate(Object original) {
		GameObject prefab = (GameObject)original;
		return new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
	}

	public static void DontDestroyOnLoad(Object target) {
		((target as Component)?.gameObject ?? (GameObject)target).kept = true;
	}
}
