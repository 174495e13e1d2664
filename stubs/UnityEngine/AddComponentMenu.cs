// Stand-in for Unity's AddComponentMenu attribute (an editor menu path).
namespace UnityEngine;

public class AddComponentMenu : System.Attribute {
	public AddComponentMenu(string menuName) {
	}
}
