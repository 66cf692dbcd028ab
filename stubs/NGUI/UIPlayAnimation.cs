/*
 * Stand-in for NGUI's UIPlayAnimation: plays a clip of its target Animation forward or in
 * reverse and, when the clip ends, runs onFinished and applies disableWhenFinished.
 */
using System.Collections.Generic;
using UnityEngine;
using AnimationOrTween;

public class UIPlayAnimation : MonoBehaviour
{
	public static UIPlayAnimation current;

	public Animation target;
	public Animator animator;
	public string clipName;
	public Trigger trigger = Trigger.OnClick;
	public Direction playDirection = Direction.Forward;
	public bool resetOnPlay = false;
	/// <summary>
	/// clearSelection is never read in this stub, while NGUI's UIPlayAnimation, on play, clears
	/// UICamera's selected object when that object is this one.
	/// </summary>
	public bool clearSelection = false;
	public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;
	public DisableCondition disableWhenFinished = DisableCondition.DoNotDisable;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	AnimationState playing;
	bool playingForward;

	string ClipName { get { return string.IsNullOrEmpty(clipName) && target.clip != null ? target.clip.name : clipName; } }

	public void Play(bool forward) { Play(forward, resetOnPlay); }

	public void Play(bool forward, bool resetOnPlay)
	{
		if (target == null && animator == null) target = GetComponentInChildren<Animation>();
		if (animator != null)
		{
			animator.speed = forward ? 1f : -1f;
			animator.Play(clipName, 0, forward ? 0f : 1f);
			return;
		}
		if (target == null) return;
		if (ifDisabledOnPlay == EnableCondition.EnableThenPlay) target.gameObject.SetActive(true);
		AnimationState state = target[ClipName];
		if (resetOnPlay || !state.enabled) state.time = forward ? 0f : state.length;
		state.speed = forward ? 1f : -1f;
		target.Play(ClipName);
		playing = state;
		playingForward = forward;
	}

	public void PlayForward() { Play(true); }

	public void PlayReverse() { Play(false); }

	void Update()
	{
		if (playing == null) return;
		if (playing.enabled && (playingForward || playing.time > 0f)) return;
		target.Stop(ClipName);
		playing = null;
		current = this;
		EventDelegate.Execute(onFinished);
		current = null;
		if (playingForward ? disableWhenFinished == DisableCondition.DisableAfterForward : disableWhenFinished == DisableCondition.DisableAfterReverse)
			target.gameObject.SetActive(false);
	}
}
