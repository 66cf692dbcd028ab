using System;
using LuaInterface;

public class UITweener_MethodWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Linear", GetLinear),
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
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UITweener.Method o = (UITweener.Method)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
