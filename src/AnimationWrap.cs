/*
 * Makes UnityEngine.Animation known to Lua, with GetClassType alone, no fields, and
 * UnityEngine.Behaviour given as its base type.
 */
using System;
using LuaInterface;

public class AnimationWrap
{
	static Type classType = typeof(UnityEngine.Animation);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Animation", typeof(UnityEngine.Animation), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes classType and reports one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
