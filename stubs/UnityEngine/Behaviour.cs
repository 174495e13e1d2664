// Stand-in for Unity's Behaviour: a component that can be switched off, which sends OnDisable.
namespace UnityEngine;

public class Behaviour : Component {
	bool on = true;

	public bool enabled {
		get { return on; }
		set {
			if (on && !value && this is MonoBehaviour script) {
				Host.Call(script, "OnDisable");
			}
			on = value;
		}
	}
}
