/*
 * Registers UnityEngine.Texture2D for Lua, naming UnityEngine.Texture as base so it sits under the
 * Texture registration; no fields, and GetClassType pushes the Texture2D Type.
 */
using System;
using LuaInterface;

public class Texture2DWrap
{
	static Type classType = typeof(UnityEngine.Texture2D);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Texture2D", typeof(UnityEngine.Texture2D), regs, fields, typeof(UnityEngine.Texture));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
