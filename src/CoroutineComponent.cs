/*
 * Calls Lua functions after a delay. Each push starts one waiting call; Pop cancels the newest
 * waiting call, PopAll every one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class CoroutineComponent : MonoBehaviour
{
	/// <summary>
	/// These three fields hold only the arguments of the latest push. Each coroutine keeps its own
	/// copies, so overwriting the fields changes no waiting call.
	/// </summary>
	public LuaFunction callfunc;
	public LuaTable param;
	public float delayed;

	/// <summary>
	/// Coroutines are kept in push order. Pop removes from the end, so it cancels the most recently
	/// pushed call that has not yet run.
	/// </summary>
	private List<IEnumerator> waiting = new List<IEnumerator>();

	public void PushLuaFunctionRunInDelay(LuaFunction func, float delay)
	{
		callfunc = func;
		param = null;
		delayed = delay;
		Run(func, null, delay);
	}

	public void PushLuaFunctionCallRunInDelay(LuaFunction func, LuaTable table, float delay)
	{
		callfunc = func;
		param = table;
		delayed = delay;
		Run(func, table, delay);
	}

	public void PopLuaFunctionCallRunInDelay()
	{
		if (waiting.Count == 0) return;
		StopCoroutine(waiting[waiting.Count - 1]);
		waiting.RemoveAt(waiting.Count - 1);
	}

	public void PopAllLuaFunctionRunInDelay()
	{
		foreach (IEnumerator c in waiting) StopCoroutine(c);
		waiting.Clear();
	}

	void Run(LuaFunction func, LuaTable table, float delay)
	{
		// The one-slot array lets the coroutine find its own enumerator in waiting. The enumerator
		// does not exist until RunInDelay returns, and the slot is filled before StartCoroutine
		// first runs the body.
		IEnumerator[] self = new IEnumerator[1];
		self[0] = RunInDelay(func, table, delay, self);
		waiting.Add(self[0]);
		StartCoroutine(self[0]);
	}

	IEnumerator RunInDelay(LuaFunction func, LuaTable table, float delay, IEnumerator[] self)
	{
		yield return new WaitForSeconds(delay);
		// The entry is removed before the Lua call, so a Pop made from inside that function
		// cancels a different waiting call.
		waiting.Remove(self[0]);
		if (table != null) func.Call(table);
		else func.Call();
	}
}
