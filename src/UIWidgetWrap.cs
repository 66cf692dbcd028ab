/*
 * Registers UIWidget with Lua as the library "UIWidget", with UIRect as its base type. Its field
 * list is empty, and GetClassType alone pushes the UIWidget type as one result.
 */
using System;
using LuaInterface;

public class UIWidgetWrap
{
	static Type classType = typeof(UIWidget);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIWidget", typeof(UIWidget), regs, fields, typeof(UIRect));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
