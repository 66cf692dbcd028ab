/*
 * Exposes the UITweener.Style enum to Lua as the library "UITweener.Style". There is one getter
 * each for Once, Loop and PingPong, plus IntToEnum for turning a number back into a Style.
 */
using System;
using LuaInterface;

public class UITweener_StyleWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Once", GetOnce),
		new LuaMethod("Loop", GetLoop),
		new LuaMethod("PingPong", GetPingPong),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UITweener.Style", typeof(UITweener.Style), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOnce(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITweener.Style.Once);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoop(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITweener.Style.Loop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPingPong(IntPtr L)
	{
		LuaScriptMgr.Push(L, UITweener.Style.PingPong);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The double from Lua is truncated toward zero, so 1.8 becomes 1. The enum cast does not
		// check that the value is one of the three members.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UITweener.Style o = (UITweener.Style)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
