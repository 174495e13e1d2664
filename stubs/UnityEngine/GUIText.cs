// Stand-in for Unity's GUIText.
namespace UnityEngine;

public class GUIText : Behaviour {
	public string text;
	public int fontSize;
}
