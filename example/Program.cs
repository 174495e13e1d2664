using System;
using System.Linq;
using System.Reflection;
using RacingGameKit;
using UnityEngine;

/// <summary>
/// The start: boots the game, then runs one typed command a line (see README.md), each followed by
/// a frame.
/// </summary>
public static class Program {
	public static void Main(string[] args) {
		if (args.Contains("--fresh")) {
			PlayerPrefs.DeleteAll();
		}
		Scenes.Boot();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Do(line);
		}
	}

	public static void Do(string line) {
		Console.WriteLine("> " + line);
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join(" ", words.Skip(1));
		try {
			switch (words.FirstOrDefault()) {
				case "tap":
					// Two numbers are a screen point. Anything else is an object path, and the tap
					// lands at the centre of that object's GUITexture rect; for example x 100 and
					// width 96 give 148. A missing object or texture throws, and the catch below
					// logs it.
					if (words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y)) {
						Host.Tap(x, y);
					} else {
						Rect r = GameObject.Find(rest).guiTexture.GetScreenRect();
						Host.Tap(r.x + r.width / 2, r.y + r.height / 2);
					}
					break;
				case "key":
					Host.Key(rest);
					break;
				case "swipe":
					Host.Swipe(float.Parse(rest));
					break;
				case "wait":
					// Each pass is one 0.02 s frame, so "wait 1" steps about 50 frames.
					for (float t = 0; t < float.Parse(rest); t += 0.02f) {
						Host.Step();
					}
					break;
				case "send":
					GameObject.Find(words[1]).SendMessage(words[2]);
					break;
				case "finish":
					// The form is "finish RANK SCORE TIME". For example, "finish 1 500 1:20" adds
					// 500 to totalscore and sends Rank1 to RankPanel. TIME must be a single word.
					MotorControl.score = int.Parse(words[2]);
					MotorControl.totalscore += MotorControl.score;
					RaceUIMobileSample.time = words[3];
					GameObject.Find("RankPanel").SendMessage("Rank" + words[1]);
					break;
				case "call":
					MethodInfo method = typeof(gameConfigs).GetMethod(words[1]);
					// The words after the method name are converted, in order, to each parameter's
					// type. Too few words throws, and the catch logs it.
					object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 2], p.ParameterType)).ToArray();
					method.Invoke(method.IsStatic ? null : gameConfigs.mee, values);
					break;
				case "show":
					Show(Host.objects.Find(g => g.name == rest));
					break;
			}
		} catch (Exception e) {
			// Invoke wraps a thrown exception, so the inner message is logged when there is one.
			Debug.LogError((e.InnerException ?? e).Message);
		}
		// This runs even for an empty or unknown command.
		Host.Step();
	}

	/// <summary>
	/// Looks the object up in Host.objects by name, so inactive objects can be shown too. A name
	/// with no match throws on g.name, which Do catches.
	/// </summary>
	static void Show(GameObject g) {
		string text = g.name + ": active " + g.active + ", position " + g.transform.position;
		if (g.guiTexture) {
			text += ", texture " + g.guiTexture.texture?.name;
		}
		if (g.guiText) {
			text += ", text \"" + g.guiText.text + "\" size " + g.guiText.fontSize;
		}
		if (g.audio) {
			text += ", audio " + (g.audio.enabled ? "on" : "off");
		}
		if (g.GetComponent<Race_Camera>() is Race_Camera camera) {
			text += ", following " + camera.target.gameObject.name + ", damping " + camera.GameCameraSettings.RotationDamping;
		}
		Debug.Log(text + " (time scale " + Time.timeScale + ", volume " + AudioListener.volume + ")");
	}
}
