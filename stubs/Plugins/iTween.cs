// Stand-in for the iTween plug-in: only the calls the game makes (Hash, MoveBy, MoveFrom, ColorTo, RotateBy, RotateTo).
// Each call adds an iTween component to the target; its Update waits "delay", then tweens linearly over "time"
// (default 1 s) in scaled time (Time.deltaTime), and at the end sends "oncomplete" to "oncompletetarget" (default:
// the tweened object) and removes itself. Tweens on one object run side by side.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	Func<Action<float>> begin;	// run when the delay is over; gives the step that applies progress 0..1
	Action<float> step;
	float elapsed;

	/// <summary>Key/value pairs to a Hashtable.</summary>
	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for(int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveBy(GameObject target, Vector3 amount, float time) {
		MoveBy(target, Hash("amount", amount, "time", time));
	}

	/// <summary>Moves by "amount" along the target's own axes (Transform.Translate, as iTween's default Space.Self).</summary>
	public static void MoveBy(GameObject target, Hashtable args) {
		Vector3 amount = (Vector3)args["amount"];
		Launch(target, args, () => { float done = 0f; return p => { target.transform.Translate(amount * (p - done)); done = p; }; });
	}

	/// <summary>Jumps to "position" (local with "islocal") at once and tweens back to where the target was.</summary>
	public static void MoveFrom(GameObject target, Hashtable args) {
		bool local = args.Contains("islocal") && (bool)args["islocal"];
		Vector3 from = (Vector3)args["position"];
		Vector3 to = local ? target.transform.localPosition : target.transform.position;
		Action<Vector3> place = v => { if(local) target.transform.localPosition = v; else target.transform.position = v; };
		place(from);
		Launch(target, args, () => p => place(from + (to - from) * p));
	}

	/// <summary>Tweens to "color" the GUITexture's colour or else the material colour of every renderer on the
	/// target and its children.</summary>
	public static void ColorTo(GameObject target, Hashtable args) {
		Color to = (Color)args["color"];
		Launch(target, args, () => {
			GUITexture gui = target.GetComponent<GUITexture>();
			if(gui) {
				Color start = gui.color;
				return p => gui.color = Color.Lerp(start, to, p);
			}
			Renderer[] renderers = target.GetComponentsInChildren<Renderer>();
			Color[] from = new Color[renderers.Length];
			for(int i = 0; i < renderers.Length; i++)
				from[i] = renderers[i].material.color;
			return p => { for(int i = 0; i < renderers.Length; i++) renderers[i].material.color = Color.Lerp(from[i], to, p); };
		});
	}

	/// <summary>Rotates by "amount" whole turns (x 360 degrees) about the target's own axes.</summary>
	public static void RotateBy(GameObject target, Vector3 amount, float time) {
		Launch(target, Hash("amount", amount, "time", time), () => { float done = 0f; return p => { target.transform.Rotate(amount * 360f * (p - done)); done = p; }; });
	}

	/// <summary>Rotates to the world Euler angles "rotation" the short way.</summary>
	public static void RotateTo(GameObject target, Vector3 rotation, float time) {
		Launch(target, Hash("rotation", rotation, "time", time), () => {
			Quaternion start = target.transform.rotation;
			return p => target.transform.rotation = Quaternion.Slerp(start, Quaternion.Euler(rotation), p);
		});
	}

	static void Launch(GameObject target, Hashtable args, Func<Action<float>> begin) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.begin = begin;
	}

	void Update () {
		float delay = args.Contains("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		float time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
		elapsed += Time.deltaTime;
		if(elapsed < delay)
			return;
		if(step == null)
			step = begin();
		float p = time > 0f ? Math.Min(1f, (elapsed - delay) / time) : 1f;
		step(p);
		if(p < 1f)
			return;
		enabled = false;
		Destroy(this);
		if(args.Contains("oncomplete"))
			(args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject).SendMessage((string)args["oncomplete"]);
	}
}
