/*
 * Registers UnityEngine.RenderTexture with Lua under its full name, with Texture as its base type,
 * an empty field list and only GetClassType, which pushes the Type as one result.
 */
using System;
using LuaInterface;

public class RenderTextureWrap
{
	static Type classType = typeof(UnityEngine.RenderTexture);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderTexture", typeof(UnityEngine.RenderTexture), regs, fields, typeof(UnityEngine.Texture));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
