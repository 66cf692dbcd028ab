/*
 * Registers NGUITools with Lua under that name, with object as its base and no fields; its one
 * method, GetClassType, pushes the Type object and returns 1 for one result.
 */
using System;
using LuaInterface;

public class NGUIToolsWrap
{
	static Type classType = typeof(NGUITools);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NGUITools", typeof(NGUITools), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
