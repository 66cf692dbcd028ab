/*
 * Registers TweenWidth with Lua as the library "TweenWidth", with UITweener as its base type. It
 * has an empty field list and one function, GetClassType, which pushes the TweenWidth type.
 */
using System;
using LuaInterface;

public class TweenWidthWrap
{
	static Type classType = typeof(TweenWidth);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "TweenWidth", typeof(TweenWidth), regs, fields, typeof(UITweener));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
