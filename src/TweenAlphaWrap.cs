/*
 * Registers TweenAlpha for Lua under that bare name on UITweener as base, with no fields;
 * GetClassType pushes its Type.
 */
using System;
using LuaInterface;

public class TweenAlphaWrap
{
	static Type classType = typeof(TweenAlpha);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "TweenAlpha", typeof(TweenAlpha), regs, fields, typeof(UITweener));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
