// Small working replacement for iTween (not iTween's code): written from the calls the game's
// scripts make. Each call adds an iTween component to the tweened object; the engine's frames
// drive it through Update.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// Moves, scales and turns an object over frames. Each launch adds one of these components, which
/// waits out its delay, then reads its start values and eases toward the target on each Update.
/// When it finishes, it sets the end value, destroys itself and sends oncomplete.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutBack, easeInOutBounce }
	public enum LoopType { none, loop, pingPong }

	string kind;
	bool by;
	Hashtable args;
	float elapsed, delay, time;
	bool running;
	Vector3 from, to;

	/// <summary>Keys are kept in lower case, so any letter case works.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", false, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", false, args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", false, args); }
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, "rotate", true, args); }

	/// <summary>Ends all of the object's tweens.</summary>
	public static void Stop(GameObject target)
	{
		foreach (var tween in target.components.OfType<iTween>().ToList())
			tween.Halt();
	}

	/// <summary>A new tween replaces the running one of the same kind.</summary>
	static void Launch(GameObject target, string kind, bool by, Hashtable args)
	{
		foreach (var tween in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList())
			tween.Halt();
		var added = target.AddComponent<iTween>();
		added.kind = kind;
		added.by = by;
		added.args = args;
		added.delay = added.Number("delay", 0);
	}

	void Halt()
	{
		enabled = false;
		Destroy(this);
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

	Vector3 Value
	{
		get
		{
			if (kind == "move")
				return Local ? transform.localPosition : transform.position;
			return kind == "scale" ? transform.localScale : transform.eulerAngles;
		}
		set
		{
			if (kind == "scale")
				transform.localScale = value;
			else if (kind == "rotate")
				transform.eulerAngles = value;
			else if (Local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	/// <summary>Start values are read when the tween starts, after its delay.</summary>
	void Begin()
	{
		running = true;
		from = Value;
		to = from;
		if (kind == "move" && args.ContainsKey("position"))
			to = (Vector3)args["position"];
		if (kind == "scale" && args.ContainsKey("scale"))
			to = (Vector3)args["scale"];
		to.x = Axis("x", from.x, to.x);
		to.y = Axis("y", from.y, to.y);
		to.z = Axis("z", from.z, to.z);
		time = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1) : Number("time", 1);
	}

	float Axis(string key, float start, float otherwise)
	{
		if (!args.ContainsKey(key))
			return otherwise;
		float value = Number(key, 0);
		if (kind != "rotate")
			return value;
		if (by)
			return start + value;
		float turn = (value - start) % 360f;
		return start + (turn > 180f ? turn - 360f : turn < -180f ? turn + 360f : turn);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (!running) {
			if (elapsed < delay)
				return;
			Begin();
		}
		float p = time > 0 ? (elapsed - delay) / time : 1f;
		var loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop == LoopType.none && p >= 1f) {
			Value = to;
			Halt();
			if (args.ContainsKey("oncomplete")) {
				var target = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
				target.SendMessage((string)args["oncomplete"]);
			}
			return;
		}
		if (loop == LoopType.loop)
			p %= 1f;
		else if (loop == LoopType.pingPong)
			p = (int)p % 2 == 0 ? p % 1f : 1f - p % 1f;
		// A tween with no easetype runs linear here, where iTween's default is easeOutExpo.
		float e = Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear, p);
		Value = from + (to - from) * e;
	}

	static float Ease(EaseType type, float p)
	{
		if (type == EaseType.easeInOutBack) {
			const float s = 1.70158f * 1.525f;
			p *= 2f;
			if (p < 1f)
				return 0.5f * (p * p * ((s + 1f) * p - s));
			p -= 2f;
			return 0.5f * (p * p * ((s + 1f) * p + s) + 2f);
		}
		if (type == EaseType.easeInOutBounce)
			return p < 0.5f ? (1f - Bounce(1f - p * 2f)) * 0.5f : Bounce(p * 2f - 1f) * 0.5f + 0.5f;
		return p;
	}

	static float Bounce(float t)
	{
		if (t < 1f / 2.75f)
			return 7.5625f * t * t;
		if (t < 2f / 2.75f) {
			t -= 1.5f / 2.75f;
			return 7.5625f * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f) {
			t -= 2.25f / 2.75f;
			return 7.5625f * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
