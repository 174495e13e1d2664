// Stand-in for Unity's GUITexture: an image placed at its position in screen fractions plus its
// pixel inset.
namespace UnityEngine;

public class GUITexture : Behaviour {
	public Texture texture;
	public Rect pixelInset;

	public Rect GetScreenRect() {
		Vector3 p = transform.position;
		return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
	}
}
