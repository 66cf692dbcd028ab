/*
 * Registers UIInput with Lua as the library "UIInput", with UIWidgetContainer as its base type. It
 * has an empty field list, and GetClassType alone pushes the UIInput type to Lua.
 */
using System;
using LuaInterface;

public class UIInputWrap
{
	static Type classType = typeof(UIInput);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIInput", typeof(UIInput), regs, fields, typeof(UIWidgetContainer));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
