/*
 * Registers UIToggle with Lua as the library "UIToggle", with UIWidgetContainer as its base type.
 * It has no fields, and only GetClassType, which pushes the UIToggle type as one result.
 */
using System;
using LuaInterface;

public class UIToggleWrap
{
	static Type classType = typeof(UIToggle);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIToggle", typeof(UIToggle), regs, fields, typeof(UIWidgetContainer));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
