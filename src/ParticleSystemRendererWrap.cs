/*
 * Registers UnityEngine.ParticleSystemRenderer with Lua under its full name, with Renderer as its
 * base type, an empty field list and only GetClassType, which pushes the Type object and returns 1
 * for one result.
 */
using System;
using LuaInterface;

public class ParticleSystemRendererWrap
{
	static Type classType = typeof(UnityEngine.ParticleSystemRenderer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleSystemRenderer", typeof(UnityEngine.ParticleSystemRenderer), regs, fields, typeof(UnityEngine.Renderer));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
