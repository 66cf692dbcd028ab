/*
 * Exposes the UITweener.Method enum to Lua as the library "UITweener.Method". Each table entry
 * maps a member name to a function that pushes that member, and IntToEnum converts a number from
 * Lua back into the enum.
 */
using System;
using LuaInterface;

public class UITweener_MethodWrap
{
	/// <summary>
	/// Each string is the name Lua sees. It stays as written even if the enum member referenced in
	/// its getter is renamed, so both have to be kept in step by hand.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Linear", GetLinear),
		new LuaMethod("EaseIn", GetEaseIn),
		new LuaMethod("EaseOut", GetEaseOut),
		new LuaMethod("EaseInOut", GetEaseInOut),
		new LuaMethod("BounceIn", GetBounceIn),
		new LuaMethod("BounceOut", GetBounceOut),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UITweener.Method", typeof(UITweener.Method), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLinear(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITweener.Method.Linear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEaseIn(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITweener.Method.EaseIn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEaseOut(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITweener.Method.EaseOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEaseInOut(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITweener.Method.EaseInOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBounceIn(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITweener.Method.BounceIn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBounceOut(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITweener.Method.BounceOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is a double, and the int cast truncates it toward zero, so 2.9 becomes 2.
		// The enum cast then accepts any integer, including one that names no member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UITweener.Method o = (UITweener.Method)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
