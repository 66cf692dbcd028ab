/*
 * Makes UnityEngine.SleepTimeout a Lua library of the same name, based on object and without
 * fields; calling GetClassType from Lua yields the SleepTimeout Type as one result.
 */
using System;
using LuaInterface;

public class SleepTimeoutWrap
{
	static Type classType = typeof(UnityEngine.SleepTimeout);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.SleepTimeout", typeof(UnityEngine.SleepTimeout), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
