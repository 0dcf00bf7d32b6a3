// Replacement for the iTween library, written for the engine stand-in from the calls that the game makes:
// each tween is a component on its object that the frame loop updates. A new tween of the same kind
// (move, scale, rotate, shake) on an object replaces the running one.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// There are only three eases here, and any other easetype name makes Enum.Parse in Launch
	/// throw, whereas iTween accepts its full set of ease names.
	/// </summary>
	public enum EaseType { linear, easeOutBack, easeInOutBack }

	public enum LoopType { none, loop, pingPong }

	/// <summary>
	/// Seeded with 0, so the shake offsets repeat from run to run; iTween draws them from Unity's
	/// random generator instead.
	/// </summary>
	static readonly System.Random shake = new System.Random (0);

	string kind;
	bool by, local, running;
	Hashtable args;
	Vector3 from, to;
	float time, delay, elapsed;
	EaseType ease;
	LoopType loop;

	/// <summary>Keys are case-insensitive ("time" and "Time").</summary>
	public static Hashtable Hash (params object [] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, "move", args);

	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, "scale", args);

	public static void ScaleTo (GameObject target, Vector3 scale, float time) => ScaleTo (target, Hash ("scale", scale, "time", time));

	public static void RotateTo (GameObject target, Hashtable args) => Launch (target, "rotate", args);

	/// <summary>x, y and z count whole turns.</summary>
	public static void RotateBy (GameObject target, Hashtable args) => Launch (target, "rotate", args, true);

	public static void ShakeRotation (GameObject target, Hashtable args) => Launch (target, "shake", args);

	public static void ShakeRotation (GameObject target, Vector3 amount, float time) => ShakeRotation (target, Hash ("amount", amount, "time", time));

	static void Launch (GameObject target, string kind, Hashtable args, bool by = false)
	{
		foreach (iTween old in target.components.OfType<iTween> ().Where (t => t.kind == kind).ToList ())
			Engine.Remove (old);
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.by = by;
		tween.args = args;
		tween.time = Number (args, "time", 1f);
		tween.delay = Number (args, "delay", 0f);
		tween.local = args ["islocal"] is true;
		tween.ease = Enum.Parse<EaseType> (args ["easetype"]?.ToString () ?? "linear");
		tween.loop = Enum.Parse<LoopType> (args ["looptype"]?.ToString () ?? "none");
	}

	static float Number (Hashtable args, string key, float otherwise) => args [key] == null ? otherwise : Convert.ToSingle (args [key]);

	/// <summary>The value now, with the axes that args name replaced (or, for a rotation by, turned).</summary>
	Vector3 Target (Vector3 now)
	{
		if (by)
			return now + new Vector3 (Number (args, "x", 0f), Number (args, "y", 0f), Number (args, "z", 0f)) * 360f;
		if (kind == "scale" && args ["scale"] is Vector3 scale)
			return scale;
		return new Vector3 (Number (args, "x", now.x), Number (args, "y", now.y), Number (args, "z", now.z));
	}

	Vector3 Value {
		get => kind == "move" ? (local ? transform.localPosition : transform.position) : kind == "scale" ? transform.localScale : transform.eulerAngles;
		set {
			if (kind == "scale")
				transform.localScale = value;
			else if (kind != "move")
				transform.eulerAngles = value;
			else if (local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!running) {
			running = true;
			from = Value;
			to = kind == "shake" ? from : Target (from);
			if (args ["speed"] != null) {
				Vector3 d = to - from;
				time = (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z) / Number (args, "speed", 1f);
			}
		}
		float t = time <= 0f ? 1f : Math.Min ((elapsed - delay) / time, 1f);
		if (t >= 1f)
			Value = to;
		else if (kind == "shake") {
			Vector3 amount = args ["amount"] is Vector3 a ? a : new Vector3 (0f, 0f, 0f);
			Value = from + new Vector3 (amount.x * Jitter (), amount.y * Jitter (), amount.z * Jitter ()) * (1f - t);
		} else
			Value = from + (to - from) * Ease (t);
		if (t < 1f)
			return;
		if (loop == LoopType.none) {
			Engine.Remove (this);
			// The message is sent without arguments: an oncompleteparams entry is ignored here,
			// unlike iTween, which passes it along.
			string message = args ["oncomplete"] as string;
			if (message != null)
				((args ["oncompletetarget"] as GameObject) ?? gameObject).SendMessage (message);
			return;
		}
		elapsed = delay;
		if (loop == LoopType.pingPong)
			(from, to) = (to, from);
	}

	static float Jitter () => (float)(shake.NextDouble () * 2 - 1);

	float Ease (float t)
	{
		const float s = 1.70158f;
		switch (ease) {
		case EaseType.easeOutBack:
			t -= 1f;
			return t * t * ((s + 1f) * t + s) + 1f;
		case EaseType.easeInOutBack:
			const float s2 = s * 1.525f;
			t *= 2f;
			if (t < 1f)
				return 0.5f * t * t * ((s2 + 1f) * t - s2);
			t -= 2f;
			return 0.5f * (t * t * ((s2 + 1f) * t + s2) + 2f);
		default:
			return t;
		}
	}
}
