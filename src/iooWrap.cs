/*
 * Registers the ioo type with Lua as a library named ioo, with no fields, object as its base and
 * GetClassType as its one function, which pushes the ioo Type as its single result.
 */
using System;
using LuaInterface;

public class iooWrap
{
	static Type classType = typeof(ioo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "ioo", typeof(ioo), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
