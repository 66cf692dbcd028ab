/*
 * Registers UIPanel with Lua as the library "UIPanel", with UIRect as its base type. It lists no
 * fields, and GetClassType is the only function, pushing the UIPanel type as one result.
 */
using System;
using LuaInterface;

public class UIPanelWrap
{
	static Type classType = typeof(UIPanel);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIPanel", typeof(UIPanel), regs, fields, typeof(UIRect));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
