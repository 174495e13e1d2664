// Stand-in for Unity's Texture: its size in pixels.
namespace UnityEngine;

public class Texture : Object {
	public int width, height;
}
