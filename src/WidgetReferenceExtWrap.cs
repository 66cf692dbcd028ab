/*
 * Exposes WidgetReferenceExt's lookup methods to Lua scripts under the global name
 * WidgetReferenceExt. Register must run against a Lua state before scripts can reach any of them,
 * and it binds each Lua name to a static callback in this class. Each callback follows the same
 * path: read the receiver from stack slot 1, convert the other slots to C# arguments, call the
 * instance method, push its result and return the number of values pushed. Find is the only
 * overloaded entry, and it picks a C# overload from the argument count and types.
 */
using System;
using LuaInterface;

public class WidgetReferenceExtWrap
{
	public WidgetReferenceExtWrap()
	{
	}
	/// <summary>
	/// Type value handed back to Lua by GetClassType; it is computed once, when the class is first
	/// used.
	/// </summary>
	private static Type classType = typeof(WidgetReferenceExt);

	public static void Register(IntPtr L)
	{
        // Table of Lua-visible names and their callbacks. "__eq" installs Lua_Eq as the equality
        // metamethod, so == in Lua compares the wrapped objects.
        LuaMethod[] regs =new LuaMethod[] {
			new LuaMethod("GetGameObjectByName", GetGameObjectByName),
			new LuaMethod("GetGameObjectByIndex", GetGameObjectByIndex),
			new LuaMethod("GetComponentByIndex", GetComponentByIndex),
			new LuaMethod("GetComponentByName", GetComponentByName),
			new LuaMethod("GetChildReferenceByName", GetChildReferenceByName),
			new LuaMethod("GetChildReferenceByIndex", GetChildReferenceByIndex),
			new LuaMethod("Find", Find),
			new LuaMethod("New", _CreateWidgetReferenceExt),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

        // No properties are exposed, so the empty array registers none.
        LuaField[] fields =new LuaField[] {
        };

		// MonoBehaviour is named as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "WidgetReferenceExt", typeof(WidgetReferenceExt), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWidgetReferenceExt(IntPtr L)
	{
		// Lua cannot build an instance, so scripts work only with objects that C# code has already
		// created and pushed.
		LuaDLL.luaL_error(L, "WidgetReferenceExt class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObjectByName(IntPtr L)
	{
		// With Lua method syntax, obj:GetGameObjectByName(name) puts obj in slot 1, so exactly two
		// slots are required.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.GameObject o = obj.GetGameObjectByName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObjectByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
		// The Lua number is truncated toward zero by the cast, so 2.9 becomes index 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.GameObject o = obj.GetGameObjectByIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Component o = obj.GetComponentByIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentByName(IntPtr L)
	{
		// Three slots are required: the receiver, then two strings passed in order to
		// GetComponentByName.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.Component o = obj.GetComponentByName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildReferenceByName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		WidgetReferenceExt o = obj.GetChildReferenceByName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChildReferenceByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		WidgetReferenceExt o = obj.GetChildReferenceByIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		// Dispatch relies on the total slot count, and that count includes the receiver.
		int count = LuaDLL.lua_gettop(L);

		// Two slots take the one-string overload without any type check.
		if (count == 2)
		{
			WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.GameObject o = obj.Find(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(WidgetReferenceExt), typeof(string), typeof(int)))
		{
			WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			int arg1 = (int)LuaDLL.lua_tonumber(L, 3);
			UnityEngine.GameObject o = obj.Find(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(WidgetReferenceExt), typeof(string), typeof(string)))
		{
			WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			string arg1 = LuaScriptMgr.GetString(L, 3);
			UnityEngine.Component o = obj.Find(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			WidgetReferenceExt obj = (WidgetReferenceExt)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReferenceExt");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			string arg2 = LuaScriptMgr.GetLuaString(L, 4);
			UnityEngine.Component o = obj.Find(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Any other count, or any type mix not matched above, ends in a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: WidgetReferenceExt.Find");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not Unity objects become null after the as cast.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's overloaded == decides the result, so a destroyed object compares
		// equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
