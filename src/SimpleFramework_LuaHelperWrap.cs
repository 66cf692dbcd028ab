/*
 * Gives Lua a SimpleFramework.LuaHelper library based on object with no fields; its GetClassType
 * pushes the LuaHelper Type and returns 1, the count of values it leaves for Lua.
 */
using System;
using LuaInterface;

public class SimpleFramework_LuaHelperWrap
{
	static Type classType = typeof(SimpleFramework.LuaHelper);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.LuaHelper", typeof(SimpleFramework.LuaHelper), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
