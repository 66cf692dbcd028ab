/*
 * Registers UnityEngine.Texture for Lua on UnityEngine.Object as base, the type Texture2DWrap in
 * turn names as its base; with no fields, GetClassType is its one call.
 */
using System;
using LuaInterface;

public class TextureWrap
{
	static Type classType = typeof(UnityEngine.Texture);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Texture", typeof(UnityEngine.Texture), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
