/*
 * Registers EventUtil with Lua under its own name, with object as its base. Its single function,
 * GetClassType, pushes the EventUtil type.
 */
using System;
using LuaInterface;

public class EventUtilWrap
{
	static Type classType = typeof(EventUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "EventUtil", typeof(EventUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
