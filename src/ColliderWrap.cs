/*
 * Makes UnityEngine.Collider known to Lua with only GetClassType and no fields, passing
 * UnityEngine.Component as its base type.
 */
using System;
using LuaInterface;

public class ColliderWrap
{
	static Type classType = typeof(UnityEngine.Collider);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Collider", typeof(UnityEngine.Collider), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns 1, the count of values pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
