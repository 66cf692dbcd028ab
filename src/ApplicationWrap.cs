/*
 * Registers UnityEngine.Application for Lua with just GetClassType, an empty field list, and
 * object as its base type.
 */
using System;
using LuaInterface;

public class ApplicationWrap
{
	static Type classType = typeof(UnityEngine.Application);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Application", typeof(UnityEngine.Application), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns 1, the number of values pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
