/*
 * Registers SimpleFramework.AppConst for Lua with object as base and an empty field list, so this
 * registration exposes none of its settings as fields; only GetClassType is offered.
 */
using System;
using LuaInterface;

public class SimpleFramework_AppConstWrap
{
	static Type classType = typeof(SimpleFramework.AppConst);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.AppConst", typeof(SimpleFramework.AppConst), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
