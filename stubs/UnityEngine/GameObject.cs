// Stand-in for Unity's GameObject: components, activity, messages and the scene look-ups.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class GameObject : Object {
	public string tag = "Untagged";
	public bool activeSelf { get; private set; } = true;
	public Transform transform { get; }
	internal bool kept;
	internal List<Component> components = new List<Component>();

	public GameObject(string name) : this(name, true) {
	}

	internal GameObject(string name, bool inScene) {
		this.name = name;
		transform = new Transform { gameObject = this };
		if (inScene) {
			Host.objects.Add(this);
		}
	}

	public GameObject gameObject => this;
	public GUITexture guiTexture => GetComponent<GUITexture>();
	public GUIText guiText => GetComponent<GUIText>();
	public AudioSource audio => GetComponent<AudioSource>();
	public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public bool active {
		get { return activeInHierarchy; }
		set { SetActive(value); }
	}

	public void SetActive(bool value) {
		activeSelf = value;
		if (activeInHierarchy) {
			// Only this object's own components are woken here. Unity also wakes scripts on
			// children that become active along with it, and calls OnEnable, which this stub never
			// does.
			components.ForEach(Host.Awake);
		}
	}

	public T AddComponent<T>() where T : Component, new() {
		T component = new T { gameObject = this };
		components.Add(component);
		if (activeInHierarchy) {
			Host.Awake(component);
		}
		return component;
	}

	public T GetComponent<T>() where T : Component {
		return (T)GetComponent(typeof(T));
	}

	public Component GetComponent(Type type) {
		return components.Find(type.IsInstanceOfType);
	}

	public void SendMessage(string methodName) {
		SendMessage(methodName, true);
	}

	internal void SendMessage(string methodName, bool requireReceiver) {
		bool received = false;
		foreach (Component component in components.ToArray()) {
			if (component is MonoBehaviour script && Host.Method(script, methodName) != null) {
				received = true;
				script.StartCoroutine(methodName);
			}
		}
		if (!received && requireReceiver) {
			Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public static GameObject Find(string path) {
		GameObject found = null;
		foreach (string part in path.Split('/')) {
			GameObject parent = found;
			found = Host.objects.Find(g => g.name == part && g.activeInHierarchy && (parent == null || g.transform.parent == parent.transform));
			if (found == null) {
				return null;
			}
		}
		return found;
	}

	public static GameObject FindWithTag(string tag) {
		return Host.objects.Find(g => g.tag == tag && g.activeInHierarchy);
	}
}
