using UnityEngine;

public class GUIUtils {
	
	/// <summary>
	/// Finds the named object's GUITexture and sizes it to its texture, scaled to the screen width
	/// against 1280 pixels and centred on its position.
	/// </summary>
	public static GUITexture FindAndFit(string name){
		GUITexture gui = GameObject.Find(name).guiTexture;
		float scale = Screen.width / 1280f;
		float width = gui.texture.width * scale;
		float height = gui.texture.height * scale;
		gui.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return gui;
	}
}
