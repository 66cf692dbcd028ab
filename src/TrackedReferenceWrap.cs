/*
 * Registers UnityEngine.TrackedReference for Lua with object as base type and an empty field list;
 * GetClassType pushes the Type and tells Lua one value was returned.
 */
using System;
using LuaInterface;

public class TrackedReferenceWrap
{
	static Type classType = typeof(UnityEngine.TrackedReference);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.TrackedReference", typeof(UnityEngine.TrackedReference), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
