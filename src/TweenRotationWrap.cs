/*
 * Registers TweenRotation for Lua under that bare name, on UITweener as base and with no fields;
 * GetClassType pushes its Type.
 */
using System;
using LuaInterface;

public class TweenRotationWrap
{
	static Type classType = typeof(TweenRotation);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "TweenRotation", typeof(TweenRotation), regs, fields, typeof(UITweener));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
