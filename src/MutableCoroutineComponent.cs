/*
 * Calls Lua functions later, with arguments: after a delay (repeated n times) or after a number
 * of frames. Each push returns an id that RemoveCall takes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class MutableCoroutineComponent : MonoBehaviour
{
	/// <summary>The id given to the last pushed call.</summary>
	public int coroutId;
	/// <summary>How many pushed calls are still waiting.</summary>
	public int activeCount;

	private List<KeyValuePair<int, Coroutine>> calls = new List<KeyValuePair<int, Coroutine>>();

	public int PushLuaFunctionCallRunInDelay(LuaFunction func, int times, float delay, params object[] args)
	{
		return Push(RunInDelay(++coroutId, func, times, delay, args));
	}

	public int PushLuaFunctionCallRunInFrame(LuaFunction func, int frames, params object[] args)
	{
		return Push(RunInFrame(++coroutId, func, frames, args));
	}

	int Push(IEnumerator routine)
	{
		int id = coroutId;
		activeCount++;
		calls.Add(new KeyValuePair<int, Coroutine>(id, null));
		Coroutine c = StartCoroutine(routine);
		int i = calls.FindIndex(p => p.Key == id);
		if (i >= 0) calls[i] = new KeyValuePair<int, Coroutine>(id, c);
		return id;
	}

	public bool RemoveCall(int id)
	{
		int i = calls.FindIndex(p => p.Key == id);
		if (i < 0) return false;
		StopCoroutine(calls[i].Value);
		calls.RemoveAt(i);
		activeCount--;
		return true;
	}

	public void PopLuaFunctionCallRunInDelay()
	{
		if (calls.Count > 0) RemoveCall(calls[calls.Count - 1].Key);
	}

	public void PopAllLuaFunctionRunInDelay()
	{
		while (calls.Count > 0) RemoveCall(calls[calls.Count - 1].Key);
	}

	void Finish(int id)
	{
		int i = calls.FindIndex(p => p.Key == id);
		if (i < 0) return;
		calls.RemoveAt(i);
		activeCount--;
	}

	IEnumerator RunInDelay(int id, LuaFunction func, int times, float delay, object[] args)
	{
		for (int n = 0; n < Mathf.Max(1, times); n++)
		{
			yield return new WaitForSeconds(delay);
			func.Call(args);
		}
		Finish(id);
	}

	IEnumerator RunInFrame(int id, LuaFunction func, int frames, object[] args)
	{
		for (int n = 0; n < frames; n++) yield return null;
		Finish(id);
		func.Call(args);
	}
}
