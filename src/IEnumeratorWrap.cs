/*
 * Exposes System.Collections.IEnumerator to Lua through GetClassType alone. The base type argument
 * is null, because an interface has no base class.
 */
using System;
using LuaInterface;

public class IEnumeratorWrap
{
	static Type classType = typeof(System.Collections.IEnumerator);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Collections.IEnumerator", typeof(System.Collections.IEnumerator), regs, fields, null);
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
