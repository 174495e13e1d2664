// Stand-in for the iTween animation plug-in: MoveTo slides a GameObject's position on scaled time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeOutSine, easeInOutSine, easeInBack, easeOutBounce }

	Hashtable args;
	float startAt;
	Vector3 from;
	bool moving;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.startAt = Time.time + Get(args, "delay", 0);
	}

	static float Get(Hashtable args, string key, float fallback) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	void Update() {
		if (Time.time < startAt) {
			return;
		}
		if (!moving) {
			moving = true;
			from = transform.position;
		}
		float t = Math.Min((Time.time - startAt) / Get(args, "time", 1), 1);
		float k = Ease((EaseType)args["easeType"], t);
		Vector3 now = transform.position;
		// Only x and y move; a z key is ignored, unlike iTween, which also moves z.
		transform.position = new Vector3(To("x", from.x, now.x, k), To("y", from.y, now.y, k), now.z);
		if (t >= 1) {
			// Disables itself when done, where iTween destroys its component.
			enabled = false;
		}
	}

	float To(string axis, float start, float now, float k) {
		return args.ContainsKey(axis) ? start + (Get(args, axis, 0) - start) * k : now;
	}

	static float Ease(EaseType type, float t) {
		switch (type) {
			case EaseType.easeInOutSine: return (float)(1 - Math.Cos(Math.PI * t)) / 2;
			case EaseType.easeInBack: return t * t * (2.70158f * t - 1.70158f);
			case EaseType.easeOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
				if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
				return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
			default: return (float)Math.Sin(t * Math.PI / 2);
		}
	}
}
