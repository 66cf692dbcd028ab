/*
 * Registers UnityEngine.Camera for Lua with only GetClassType, an empty field list, and
 * UnityEngine.Behaviour as its base type.
 */
using System;
using LuaInterface;

public class CameraWrap
{
	static Type classType = typeof(UnityEngine.Camera);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Camera", typeof(UnityEngine.Camera), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns one result, the cached Type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
