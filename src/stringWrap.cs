/*
 * Registers System.String with Lua under that dotted name, with no fields and object as its base;
 * its one function, GetClassType, pushes typeof(string) as its single result.
 */
using System;
using LuaInterface;

public class stringWrap
{
	static Type classType = typeof(string);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.String", typeof(string), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
