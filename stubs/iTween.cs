// Stand-in for iTween, a third-party animation asset that no registry serves: Hash, MoveTo,
// RotateTo and Stop. A tween moves its object linearly over scaled time, frame by frame, and
// Stop leaves it where it stands.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear }

	Hashtable args;
	bool rotate;
	Vector3 from;
	float elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Launch (target, args, false);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Launch (target, args, true);
	}

	public static void Stop (GameObject target) {
		target.components.OfType<iTween> ().ToList ().ForEach (Destroy);
	}

	static void Launch (GameObject target, Hashtable args, bool rotate) {
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.rotate = rotate;
		tween.from = tween.Value;
	}

	Vector3 Value {
		get { return rotate ? transform.eulerAngles : Equals (args ["islocal"], true) ? transform.localPosition : transform.position; }
		set {
			if (rotate)
				transform.eulerAngles = value;
			else if (Equals (args ["islocal"], true))
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	float Axis (string key, float start, float now, float k) {
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) * k + start * (1 - k) : now;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float k = Math.Min (1f, elapsed / Convert.ToSingle (args ["time"]));
		Vector3 v = Value;
		Value = new Vector3 (Axis ("x", from.x, v.x, k), Axis ("y", from.y, v.y, k), Axis ("z", from.z, v.z, k));
		if (k >= 1)
			Destroy (this);
	}
}
