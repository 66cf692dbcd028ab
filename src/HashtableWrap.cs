/*
 * Registers System.Collections.Hashtable with Lua as an object-based library. Its only function,
 * GetClassType, pushes the Hashtable type and returns one value.
 */
using System;
using LuaInterface;

public class HashtableWrap
{
	static Type classType = typeof(System.Collections.Hashtable);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Collections.Hashtable", typeof(System.Collections.Hashtable), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
