/*
 * Registers UnityEngine.ParticleAnimator with Lua under its full name, with Component as its base
 * type, an empty field list and only GetClassType, which pushes the Type as one result.
 */
using System;
using LuaInterface;

public class ParticleAnimatorWrap
{
	static Type classType = typeof(UnityEngine.ParticleAnimator);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleAnimator", typeof(UnityEngine.ParticleAnimator), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
