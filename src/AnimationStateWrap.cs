/*
 * Registers UnityEngine.AnimationState for Lua with only GetClassType and no fields, passing plain
 * object rather than a Unity type as its base.
 */
using System;
using LuaInterface;

public class AnimationStateWrap
{
	static Type classType = typeof(UnityEngine.AnimationState);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimationState", typeof(UnityEngine.AnimationState), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One return value: the cached Type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
