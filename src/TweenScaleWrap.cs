/*
 * Registers TweenScale with Lua as the library "TweenScale", with UITweener as its base type. It
 * lists no fields and only GetClassType, which pushes the TweenScale type as one result.
 */
using System;
using LuaInterface;

public class TweenScaleWrap
{
	static Type classType = typeof(TweenScale);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "TweenScale", typeof(TweenScale), regs, fields, typeof(UITweener));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
