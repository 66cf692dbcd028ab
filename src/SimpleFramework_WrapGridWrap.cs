/*
 * Registers SimpleFramework.WrapGrid for Lua with UnityEngine.MonoBehaviour as its base, matching
 * the component's C# base class; the field list is empty and GetClassType returns the WrapGrid
 * Type.
 */
using System;
using LuaInterface;

public class SimpleFramework_WrapGridWrap
{
	static Type classType = typeof(SimpleFramework.WrapGrid);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.WrapGrid", typeof(SimpleFramework.WrapGrid), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
