// Replacement for the iTween library, not iTween itself: written from the scripts' calls only.
// A tween is a component on its object that the frame loop updates with Time.deltaTime; it ends at the exact
// target, and a new tween of one kind (move, rotate, scale, color) ends the one of that kind running there.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeOutElastic, easeOutExpo, easeInExpo }

	string kind;
	float[] from, to;
	float time, elapsed;
	EaseType ease;
	bool pingPong;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args, "x", "y", "z"); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args, "x", "y", "z"); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args, "x", "y", "z"); }
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, "color", args, "r", "g", "b", "a"); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "color", args, null, null, null, "alpha"); }

	// Sets the named scale at once and tweens back to the scale the object had.
	public static void ScaleFrom(GameObject target, Hashtable args) {
		iTween tween = Launch(target, "scale", args, "x", "y", "z");
		float[] had = tween.from;
		tween.from = tween.to;
		tween.to = had;
		tween.Apply(tween.from);
	}

	static iTween Launch(GameObject target, string kind, Hashtable args, params string[] keys) {
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.kind == kind) Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = tween.Read();
		tween.to = (float[])tween.from.Clone();
		for (int i = 0; i < keys.Length; i++)
			if (keys[i] != null && args.ContainsKey(keys[i])) tween.to[i] = Convert.ToSingle(args[keys[i]]);
		tween.time = Convert.ToSingle(args["time"]);
		tween.ease = (EaseType)args["easetype"];
		tween.pingPong = "pingPong".Equals(args["loopType"]);
		return tween;
	}

	void Update() {
		elapsed += Time.deltaTime;
		if (elapsed < time) {
			float e = Ease(elapsed / time);
			float[] now = new float[to.Length];
			for (int i = 0; i < to.Length; i++) now[i] = from[i] + (to[i] - from[i]) * e;
			Apply(now);
			return;
		}
		Apply(to);
		if (pingPong) {
			float[] back = from;
			from = to;
			to = back;
			elapsed = 0;
		} else {
			Destroy(this);
		}
	}

	float Ease(float t) {
		switch (ease) {
		case EaseType.easeOutElastic: return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3) + 1);
		case EaseType.easeOutExpo: return (float)(1 - Math.Pow(2, -10 * t));
		case EaseType.easeInExpo: return (float)Math.Pow(2, 10 * t - 10);
		default: return t;
		}
	}

	float[] Read() {
		if (kind == "color") {
			Color c = gameObject.GetComponent<Renderer>().material.color;
			return new float[] { c.r, c.g, c.b, c.a };
		}
		Vector3 v = kind == "move" ? transform.position : kind == "rotate" ? transform.eulerAngles : transform.localScale;
		return new float[] { v.x, v.y, v.z };
	}

	void Apply(float[] v) {
		if (kind == "color") gameObject.GetComponent<Renderer>().material.color = new Color(v[0], v[1], v[2], v[3]);
		else if (kind == "move") transform.position = new Vector3(v[0], v[1], v[2]);
		else if (kind == "rotate") transform.eulerAngles = new Vector3(v[0], v[1], v[2]);
		else transform.localScale = new Vector3(v[0], v[1], v[2]);
	}
}
