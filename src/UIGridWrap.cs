/*
 * Registers UIGrid with Lua as the library "UIGrid", with UIWidgetContainer as its base type. It
 * lists no fields and only GetClassType, which pushes the UIGrid type as one result.
 */
using System;
using LuaInterface;

public class UIGridWrap
{
	static Type classType = typeof(UIGrid);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIGrid", typeof(UIGrid), regs, fields, typeof(UIWidgetContainer));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
