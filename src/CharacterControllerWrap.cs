/*
 * Registers UnityEngine.CharacterController for Lua with GetClassType as its one method and no
 * fields, and UnityEngine.Collider as its base type.
 */
using System;
using LuaInterface;

public class CharacterControllerWrap
{
	static Type classType = typeof(UnityEngine.CharacterController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.CharacterController", typeof(UnityEngine.CharacterController), regs, fields, typeof(UnityEngine.Collider));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type held in classType; one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
