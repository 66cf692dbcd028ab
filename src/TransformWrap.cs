/*
 * Registers UnityEngine.Transform for Lua on UnityEngine.Component as base; no fields or methods
 * beyond GetClassType, which pushes the Transform Type onto the Lua stack.
 */
using System;
using LuaInterface;

public class TransformWrap
{
	static Type classType = typeof(UnityEngine.Transform);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Transform", typeof(UnityEngine.Transform), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
