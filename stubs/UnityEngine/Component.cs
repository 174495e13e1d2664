// Stand-in for Unity's Component: the shortcuts to its GameObject.
using System;

namespace UnityEngine;

public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public GUITexture guiTexture => gameObject.guiTexture;
	public GUIText guiText => gameObject.guiText;

	public Component GetComponent(Type type) {
		return gameObject.GetComponent(type);
	}
}
