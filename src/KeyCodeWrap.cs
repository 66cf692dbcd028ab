/*
 * Exposes three UnityEngine.KeyCode values to Lua as enum getters, and converts numbers from Lua
 * back into KeyCode.
 */
using System;
using LuaInterface;

public class KeyCodeWrap
{
	/// <summary>
	/// An enum library registers only this method table, with no fields and no base type.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("None", GetNone),
		new LuaMethod("Escape", GetEscape),
		new LuaMethod("Home", GetHome),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.KeyCode", typeof(UnityEngine.KeyCode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEscape(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Escape);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHome(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.KeyCode.Home);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, and the cast truncates it, so 2.9 becomes 2. There is no
		// range check, so a number that names no member still casts without error.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.KeyCode o = (UnityEngine.KeyCode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
