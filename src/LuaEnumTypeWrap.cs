/*
 * Registers LuaInterface.LuaEnumType with Lua under its full name, with object as its base, an
 * empty field list and only GetClassType, which pushes the Type object as one result.
 */
using System;
using LuaInterface;

public class LuaEnumTypeWrap
{
	static Type classType = typeof(LuaInterface.LuaEnumType);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "LuaInterface.LuaEnumType", typeof(LuaInterface.LuaEnumType), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
