/*
 * Registers UnityEngine.Component with Lua as a library that derives from UnityEngine.Object. Its
 * only function is GetClassType, which pushes the Component type and returns one value.
 */
using System;
using LuaInterface;

public class ComponentWrap
{
	static Type classType = typeof(UnityEngine.Component);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Component", typeof(UnityEngine.Component), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
