// Stand-in for Unity's RequireComponent attribute (checked by the editor).
namespace UnityEngine;

public class RequireComponent : System.Attribute {
	public RequireComponent(System.Type requiredComponent) {
	}
}
