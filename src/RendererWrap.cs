/*
 * Registers UnityEngine.Renderer with Lua under its full name, with Component as its base type, an
 * empty field list and only GetClassType, which pushes the Type as one result.
 */
using System;
using LuaInterface;

public class RendererWrap
{
	static Type classType = typeof(UnityEngine.Renderer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Renderer", typeof(UnityEngine.Renderer), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
