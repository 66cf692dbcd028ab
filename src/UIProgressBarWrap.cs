/*
 * Registers UIProgressBar with Lua as the library "UIProgressBar", with UIWidgetContainer as its
 * base type. Its field list is empty, and GetClassType alone pushes the UIProgressBar type as one
 * result.
 */
using System;
using LuaInterface;

public class UIProgressBarWrap
{
	static Type classType = typeof(UIProgressBar);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIProgressBar", typeof(UIProgressBar), regs, fields, typeof(UIWidgetContainer));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
