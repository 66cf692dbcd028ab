/*
 * Registers System.Type with Lua under the dotted name "System.Type", with MemberInfo as its base
 * type. GetClassType, its only function, pushes the Type object for System.Type itself and reports
 * one result.
 */
using System;
using LuaInterface;

public class TypeWrap
{
	static Type classType = typeof(System.Type);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Type", typeof(System.Type), regs, fields, typeof(System.Reflection.MemberInfo));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
