/*
 * Registers UnityEngine.MeshCollider with Lua under its full name, with Collider as its base type,
 * an empty field list and only GetClassType, which pushes the Type as one result.
 */
using System;
using LuaInterface;

public class MeshColliderWrap
{
	static Type classType = typeof(UnityEngine.MeshCollider);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.MeshCollider", typeof(UnityEngine.MeshCollider), regs, fields, typeof(UnityEngine.Collider));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
