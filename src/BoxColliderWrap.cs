/*
 * Registers UnityEngine.BoxCollider for Lua with only GetClassType and no fields, passing
 * UnityEngine.Collider as its base type.
 */
using System;
using LuaInterface;

public class BoxColliderWrap
{
	static Type classType = typeof(UnityEngine.BoxCollider);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.BoxCollider", typeof(UnityEngine.BoxCollider), regs, fields, typeof(UnityEngine.Collider));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type; the 1 returned is the count of results.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
