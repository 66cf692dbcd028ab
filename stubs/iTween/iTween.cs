/*
 * Stand-in for the iTween tweening library: MoveTo along a path (a Catmull-Rom curve through the
 * points, from the current position when it differs from the first point) or to a position / x,y,z,
 * at a "speed" (units per second) or over a "time", with an ease, then the "oncomplete" message to
 * the object and the component removed. Keys are read case-insensitively. Disabling the component
 * pauses the move (time only advances in Update); enabling it resumes. A move that begins stops an
 * earlier move still running on the object. This variant's MoveTo returns the component it adds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
		easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint,
		easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
		easeInCirc, easeOutCirc, easeInOutCirc, linear, spring, easeInBounce, easeOutBounce,
		easeInOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic,
		easeInOutElastic, punch
	}

	Hashtable args;
	Vector3[] points;
	float duration, runningTime, delay;
	bool begun;
	EaseType ease = EaseType.easeOutExpo;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(args.Length / 2);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[((string)args[i]).ToLower()] = args[i + 1];
		return table;
	}

	public static iTween MoveTo(GameObject target, Hashtable args)
	{
		Hashtable clean = new Hashtable();
		foreach (DictionaryEntry e in args) clean[((string)e.Key).ToLower()] = e.Value;
		iTween tween = target.AddComponent<iTween>();
		tween.args = clean;
		if (clean.Contains("easetype"))
			tween.ease = clean["easetype"] is string s ? (EaseType)Enum.Parse(typeof(EaseType), s) : (EaseType)clean["easetype"];
		if (clean.Contains("delay")) tween.delay = Convert.ToSingle(clean["delay"]);
		return tween;
	}

	// The start and end are taken when the move begins (after the delay), as the library does.
	void Begin()
	{
		begun = true;
		// Every move here is of one kind: the new one stops the running ones, as the library does.
		foreach (iTween other in GetComponents<iTween>())
			if (other != this && other.begun) Destroy(other);
		Vector3 from = transform.position;
		List<Vector3> list = new List<Vector3>();
		if (args.Contains("path"))
		{
			Vector3[] path = (Vector3[])args["path"];
			if (path[0] != from) list.Add(from);
			list.AddRange(path);
		}
		else
		{
			Vector3 to = args.Contains("position") ? (Vector3)args["position"] : from;
			if (args.Contains("x")) to.x = Convert.ToSingle(args["x"]);
			if (args.Contains("y")) to.y = Convert.ToSingle(args["y"]);
			if (args.Contains("z")) to.z = Convert.ToSingle(args["z"]);
			list.Add(from);
			list.Add(to);
		}
		points = list.ToArray();
		if (args.Contains("speed"))
		{
			float length = 0f;
			Vector3 prev = points[0];
			for (int i = 1; i <= 20 * points.Length; i++)
			{
				Vector3 p = PointAt(i / (20f * points.Length));
				length += Vector3.Distance(prev, p);
				prev = p;
			}
			duration = length / Convert.ToSingle(args["speed"]);
		}
		else duration = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
	}

	void Update()
	{
		if (!begun)
		{
			delay -= Time.deltaTime;
			if (delay > 0f) return;
			Begin();
		}
		runningTime += Time.deltaTime;
		float t = duration <= 0f ? 1f : Mathf.Clamp01(runningTime / duration);
		transform.position = PointAt(Ease(t));
		if (t >= 1f)
		{
			Destroy(this);
			if (args.Contains("oncomplete"))
			{
				GameObject to = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
				to.SendMessage((string)args["oncomplete"], args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	// Straight for two points, Catmull-Rom through them for more.
	Vector3 PointAt(float t)
	{
		if (points.Length == 2) return points[0] + (points[1] - points[0]) * t;
		int sections = points.Length - 1;
		int i = Math.Min((int)(t * sections), sections - 1);
		float u = t * sections - i;
		Vector3 a = points[Math.Max(i - 1, 0)], b = points[i], c = points[i + 1], d = points[Math.Min(i + 2, sections)];
		return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u) + (2f * a - 5f * b + 4f * c - d) * (u * u) + (-a + c) * u + 2f * b);
	}

	// linear and the power eases (quad to quint); any other ease uses the cubic curve of its in/out kind.
	float Ease(float t)
	{
		string n = ease.ToString();
		int p = n.EndsWith("Quad") ? 2 : n.EndsWith("Quart") ? 4 : n.EndsWith("Quint") ? 5 : 3;
		if (ease == EaseType.linear) return t;
		if (n.StartsWith("easeInOut"))
			return t < 0.5f ? Mathf.Pow(2f * t, p) / 2f : 1f - Mathf.Pow(2f - 2f * t, p) / 2f;
		if (n.StartsWith("easeIn")) return Mathf.Pow(t, p);
		if (n.StartsWith("easeOut")) return 1f - Mathf.Pow(1f - t, p);
		return t < 0.5f ? Mathf.Pow(2f * t, 3) / 2f : 1f - Mathf.Pow(2f - 2f * t, 3) / 2f;
	}
}
