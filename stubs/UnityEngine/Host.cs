// The host side of the engine stand-in: Unity's player loop, one frame a Step, with input
// injected for one frame, and the scene builder that the program hands in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Host {
	public static Action<string> BuildScene;
	public static readonly List<GameObject> objects = new List<GameObject>();
	internal static string level;
	static readonly List<(MonoBehaviour script, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

	public static void Step(float deltaTime = 0.02f) {
		Time.deltaTime = deltaTime * Time.timeScale;
		Time.time += Time.deltaTime;
		if (Input.mouseDown) {
			objects.FindLast(g => g.activeInHierarchy && g.guiTexture && g.guiTexture.enabled && g.guiTexture.GetScreenRect().Contains(Input.mousePosition))?.SendMessage("OnMouseDown", false);
		}
		foreach (GameObject g in objects.ToArray()) {
			foreach (Component component in g.components.ToArray()) {
				if (component is MonoBehaviour script && script.enabled && g.activeInHierarchy) {
					if (!script.started) {
						script.started = true;
						// Start runs just before the script's own first Update, so a script
						// earlier in the list can update before a later one starts. Unity runs a
						// frame's pending Start calls before its Updates.
						Call(script, "Start");
					}
					Call(script, "Update");
				}
			}
		}
		foreach (var r in routines.ToArray()) {
			if (r.at <= Time.time && routines.Remove(r)) {
				Run(r.script, r.routine);
			}
		}
		Input.mouseDown = false;
		Input.key = null;
		Input.touches = new Touch[0];
		if (level != null) {
			Load();
		}
	}

	public static void Tap(float x, float y) {
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseDown = true;
		Step();
	}

	public static void Key(string name) {
		Input.key = name;
		Step();
	}

	public static void Swipe(float deltaX) {
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(deltaX, 0) } };
		Step();
	}

	public static void Axis(float vertical) {
		Input.vertical = vertical;
	}

	public static void Reset() {
		foreach (GameObject g in objects.ToArray()) {
			Destroy(g);
		}
		routines.Clear();
		level = null;
		Time.time = 0;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Input.vertical = 0;
		PlayerPrefs.DeleteAll();
	}

	static void Load() {
		string name = level;
		level = null;
		foreach (GameObject g in objects.ToArray()) {
			if (!Kept(g)) {
				Destroy(g);
			}
		}
		routines.RemoveAll(r => r.script.gameObject.destroyed);
		if (!Application.levels.Contains(name)) {
			Application.levels.Add(name);
		}
		Application.loadedLevel = Application.levels.IndexOf(name);
		Debug.Log("Loaded level " + name);
		BuildScene?.Invoke(name);
	}

	static bool Kept(GameObject g) => g.kept || (g.transform.parent != null && Kept(g.transform.parent.gameObject));

	static void Destroy(GameObject g) {
		objects.Remove(g);
		foreach (Component component in g.components) {
			if (component is Behaviour behaviour) {
				// Only OnDisable is sent here. Unity also calls OnDestroy on a destroyed object's
				// scripts.
				behaviour.enabled = false;
			}
		}
		g.destroyed = true;
	}

	internal static void Awake(Component component) {
		if (component is MonoBehaviour script && !script.awoken) {
			script.awoken = true;
			Call(script, "Awake");
		}
	}

	internal static void Run(MonoBehaviour script, IEnumerator routine) {
		try {
			if (routine.MoveNext()) {
				routines.Add((script, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
			}
		} catch (Exception e) {
			Fail(script, e);
		}
	}

	internal static MethodInfo Method(MonoBehaviour script, string name) {
		return script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
	}

	internal static object Call(MonoBehaviour script, string name) {
		try {
			return Method(script, name)?.Invoke(script, null);
		} catch (TargetInvocationException e) {
			Fail(script, e.InnerException);
			return null;
		}
	}

	static void Fail(MonoBehaviour script, Exception e) {
		Debug.LogError(e.GetType().Name + ": " + e.Message + " in " + script.GetType().Name + "." + e.TargetSite?.Name);
	}
}
