/*
 * Registers UnityEngine.SkinnedMeshRenderer for Lua on UnityEngine.Renderer as base type, so the
 * registration follows the engine's own class chain; no fields, and GetClassType pushes the Type.
 */
using System;
using LuaInterface;

public class SkinnedMeshRendererWrap
{
	static Type classType = typeof(UnityEngine.SkinnedMeshRenderer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.SkinnedMeshRenderer", typeof(UnityEngine.SkinnedMeshRenderer), regs, fields, typeof(UnityEngine.Renderer));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
