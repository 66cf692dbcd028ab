/*
 * Exposes System.Enum to Lua as a library based on System.ValueType. Its only function,
 * GetClassType, pushes the Enum type as one value.
 */
using System;
using LuaInterface;

public class EnumWrap
{
	static Type classType = typeof(System.Enum);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Enum", typeof(System.Enum), regs, fields, typeof(System.ValueType));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
