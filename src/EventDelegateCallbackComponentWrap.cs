/*
 * Exposes EventDelegateCallbackComponent to Lua, so scripts can read or replace its stored Lua
 * function and can add or remove Lua callbacks on a list of EventDelegate entries. Register builds
 * the method and field tables that route each Lua call to the static callbacks below. Those
 * callbacks read their arguments from the Lua stack and return the count of pushed results. The
 * add and remove calls pass the list and function straight to the component, so the component
 * decides what happens to the list.
 */
using UnityEngine;
using LuaInterface;
using System;
using System.Collections.Generic;

public class EventDelegateCallbackComponentWrap
{
	private static Type classType = typeof(EventDelegateCallbackComponent);

	public static void Register(IntPtr L)
	{
		// The remove entry takes only the list and no function, which matches its two-argument
		// check.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("EventDelegateAddCallLuaFunction", EventDelegateAddCallLuaFunction),
			new LuaMethod("EventDelegateRemoveALLCallLuaFunction", EventDelegateRemoveALLCallLuaFunction),
			new LuaMethod("New", _CreateEventDelegateCallbackComponent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("callbackfunction", get_callbackfunction, set_callbackfunction),
		};

		LuaScriptMgr.RegisterLib(L, "EventDelegateCallbackComponent", typeof(EventDelegateCallbackComponent), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEventDelegateCallbackComponent(IntPtr L)
	{
		// Raising an error here blocks construction from Lua; luaL_error does not return.
		LuaDLL.luaL_error(L, "EventDelegateCallbackComponent class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_callbackfunction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EventDelegateCallbackComponent obj = (EventDelegateCallbackComponent)o;

		if (obj == null)
		{
			// A table at index 1 is reported as an unknown member and anything else as indexing
			// nil. Either error ends the call before obj is used.
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name callbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index callbackfunction on a nil value");
		}

		LuaScriptMgr.Push(L, obj.callbackfunction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_callbackfunction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EventDelegateCallbackComponent obj = (EventDelegateCallbackComponent)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name callbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index callbackfunction on a nil value");
		}

		// GetLuaFunction reads the assigned value from index 3, and it replaces the component's
		// callbackfunction.
		obj.callbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EventDelegateAddCallLuaFunction(IntPtr L)
	{
		// Needs self, the list and the function in that order:
		// obj:EventDelegateAddCallLuaFunction(list, fn) fills three stack slots.
		LuaScriptMgr.CheckArgsCount(L, 3);
		EventDelegateCallbackComponent obj = (EventDelegateCallbackComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EventDelegateCallbackComponent");
		// Index 2 is fetched with List<EventDelegate> as the expected type.
		List<EventDelegate> arg0 = (List<EventDelegate>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<EventDelegate>));
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.EventDelegateAddCallLuaFunction(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EventDelegateRemoveALLCallLuaFunction(IntPtr L)
	{
		// Takes two arguments: self, and the list whose Lua callbacks are removed.
		LuaScriptMgr.CheckArgsCount(L, 2);
		EventDelegateCallbackComponent obj = (EventDelegateCallbackComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EventDelegateCallbackComponent");
		List<EventDelegate> arg0 = (List<EventDelegate>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<EventDelegate>));
		obj.EventDelegateRemoveALLCallLuaFunction(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Compares the same way as DingEffectGroupWrap.Lua_Eq: values that are not
		// UnityEngine.Object become null and match each other, and Unity's == applies otherwise.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
