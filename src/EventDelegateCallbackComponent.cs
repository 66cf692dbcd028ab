/*
 * Adds NGUI event delegates that call a Lua function, and removes the ones it added.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class EventDelegateCallbackComponent : MonoBehaviour
{
	public LuaFunction callbackfunction;

	private List<EventDelegate> added = new List<EventDelegate>();

	public void EventDelegateAddCallLuaFunction(List<EventDelegate> list, LuaFunction func)
	{
		callbackfunction = func;
		EventDelegate del = new EventDelegate(() => func.Call(gameObject));
		added.Add(del);
		EventDelegate.Add(list, del);
	}

	public void EventDelegateRemoveALLCallLuaFunction(List<EventDelegate> list)
	{
		// Only what left this list leaves the record; other lists keep theirs.
		foreach (EventDelegate del in added.ToArray()) if (list.Remove(del)) added.Remove(del);
	}
}
