/*
 * Stand-in for NGUI's helpers: NGUITools, NGUIMath (widget bounds, springs), RealTime and
 * Localization.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public static class NGUITools
{
	public static bool GetActive(GameObject go) { return go && go.activeInHierarchy; }

	public static void SetActive(GameObject go, bool state) { if (go) go.SetActive(state); }

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	// Removes NGUI's markup: [rrggbb], [rrggbbaa], [-], [b], [/b], [i], [u], [s], [sub], [sup], [url=..].
	static readonly Regex symbols = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bisuBISU]|/?sub|/?sup|/?url(?:=[^\]]*)?)\]");

	public static string StripSymbols(string text)
	{
		return text == null ? null : symbols.Replace(text, "");
	}
}

public static class NGUIMath
{
	// Bounds of the widgets under content, in the local space of relativeTo (widgets centred).
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
	{
		UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>(false);
		if (widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
		bool first = true;
		Bounds b = new Bounds(Vector3.zero, Vector3.zero);
		foreach (UIWidget w in widgets)
		{
			float hx = w.width * 0.5f, hy = w.height * 0.5f;
			foreach (Vector3 corner in new[] { new Vector3(-hx, -hy, 0f), new Vector3(hx, hy, 0f) })
			{
				Vector3 p = relativeTo.InverseTransformPoint(w.transform.TransformPoint(corner));
				if (first) { b = new Bounds(p, Vector3.zero); first = false; }
				else b.Encapsulate(p);
			}
		}
		return b;
	}

	// Moves from towards to as a spring of the given strength would over deltaTime.
	public static float SpringLerp(float from, float to, float strength, float deltaTime)
	{
		return Mathf.Lerp(from, to, SpringFactor(strength, deltaTime));
	}

	public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
	{
		return Vector3.Lerp(from, to, SpringFactor(strength, deltaTime));
	}

	static float SpringFactor(float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		return 1f - Mathf.Pow(1f - 0.001f * strength, ms);
	}

	// Damps the velocity over deltaTime and returns the distance it covers meanwhile.
	public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		float dampening = 1f - strength * 0.001f;
		int ms = Mathf.RoundToInt(deltaTime * 1000f);
		float total = Mathf.Pow(dampening, ms);
		Vector3 covered = velocity * ((total - 1f) / (float)System.Math.Log(dampening));
		velocity = velocity * total;
		return covered * 0.06f;
	}
}

public static class RealTime
{
	public static float time { get { return Time.unscaledTime; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

public static class Localization
{
	static Dictionary<string, string> mDictionary = new Dictionary<string, string>();

	public static string language { get; set; } = "Chinese";

	public static void Set(string languageName, Dictionary<string, string> dictionary)
	{
		language = languageName;
		mDictionary = dictionary;
	}

	public static string Get(string key)
	{
		string val;
		return mDictionary.TryGetValue(key, out val) ? val : key;
	}
}
