/*
 * Registers UnityEngine.ParticleRenderer with Lua under its full name, with Renderer as its base
 * type, an empty field list and only GetClassType, which pushes the Type object as one result.
 */
using System;
using LuaInterface;

public class ParticleRendererWrap
{
	static Type classType = typeof(UnityEngine.ParticleRenderer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleRenderer", typeof(UnityEngine.ParticleRenderer), regs, fields, typeof(UnityEngine.Renderer));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
