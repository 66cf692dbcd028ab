/*
 * Makes UnityEngine.Screen known to Lua under that name, with object as base type and no fields;
 * its one method, GetClassType, pushes the Screen Type.
 */
using System;
using LuaInterface;

public class ScreenWrap
{
	static Type classType = typeof(UnityEngine.Screen);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Screen", typeof(UnityEngine.Screen), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
