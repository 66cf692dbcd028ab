/*
 * Registers System.Math with Lua under its full name, with object as its base and no fields; its
 * one method, GetClassType, pushes the Type object as one result.
 */
using System;
using LuaInterface;

public class MathWrap
{
	static Type classType = typeof(System.Math);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Math", typeof(System.Math), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
