/*
 * Exposes System.Delegate to Lua as a library based on object. Its only function, GetClassType,
 * pushes the Delegate type.
 */
using System;
using LuaInterface;

public class DelegateWrap
{
	static Type classType = typeof(System.Delegate);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Delegate", typeof(System.Delegate), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
