/*
 * Registers UnityEngine.Behaviour for Lua, with GetClassType as its one method, no fields, and
 * UnityEngine.Component as its base type.
 */
using System;
using LuaInterface;

public class BehaviourWrap
{
	static Type classType = typeof(UnityEngine.Behaviour);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Behaviour", typeof(UnityEngine.Behaviour), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns 1 after pushing classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
