/*
 * Registers UnityEngine.Mathf with Lua under its full name, with object as its base and no fields;
 * its one method, GetClassType, pushes the Type object as one result.
 */
using System;
using LuaInterface;

public class MathfWrap
{
	static Type classType = typeof(UnityEngine.Mathf);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Mathf", typeof(UnityEngine.Mathf), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
