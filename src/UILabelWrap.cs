/*
 * Registers UILabel with Lua as the library "UILabel", with UIWidget as its base type. It has no
 * fields, and its single function, GetClassType, pushes the UILabel type as one result.
 */
using System;
using LuaInterface;

public class UILabelWrap
{
	static Type classType = typeof(UILabel);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UILabel", typeof(UILabel), regs, fields, typeof(UIWidget));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
