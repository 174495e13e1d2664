// Stand-in for Unity's Resources: files in Resources/ beside the program; NAME.png is a Texture2D
// of the image's size, NAME.xml a TextAsset and NAME.prefab an empty GameObject to instantiate.
using System;
using System.Buffers.Binary;
using System.IO;

namespace UnityEngine;

public class Resources {
	public static Object Load(string path) {
		string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
		Object asset = null;
		if (File.Exists(file + ".png")) {
			byte[] png = File.ReadAllBytes(file + ".png");
			asset = new Texture2D(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
		} else if (File.Exists(file + ".xml")) {
			asset = new TextAsset { text = File.ReadAllText(file + ".xml") };
		} else if (File.Exists(file + ".prefab")) {
			asset = new GameObject(path, false);
		}
		if (asset != null) {
			asset.name = path;
		}
		return asset;
	}
}
