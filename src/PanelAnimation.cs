/*
 * Pops the panel in by tweening scale and alpha from zero to one. Start always runs it, with a 0.3
 * second scale tween. OnEnable reruns it over duration, but only once a TweenScale exists.
 */
using UnityEngine;
using System.Linq;

public class PanelAnimation : MonoBehaviour
{
	public float duration = 0.2f;

	GameObject ga;
	Transform tr;
	void Awake()
	{
		tr = transform;
		ga = gameObject;
	}

	// Use this for initialization
	void Start()
	{
		tr.localScale = Vector3.zero;
		TweenScale ts = TweenScale.Begin(gameObject, 0.3f, Vector3.one);
		ts.method = UITweener.Method.Linear;

		TweenAlpha ta = TweenAlpha.Begin(gameObject, duration, 1);
		ta.from = 0;
	}

	void OnEnable()
	{
		TweenScale ts = ga.GetComponent<TweenScale>();
		if (ts == null)
			return;

		tr.localScale = Vector3.zero;
		ts = TweenScale.Begin(gameObject, duration, Vector3.one);
		ts.method = UITweener.Method.Linear;

		TweenAlpha ta = TweenAlpha.Begin(gameObject, duration, 1);
		ta.from = 0;
	}

}
