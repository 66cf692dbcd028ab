/*
 * Makes UnityEngine.AsyncOperation known to Lua with GetClassType only and no fields, naming
 * UnityEngine.YieldInstruction as its base type.
 */
using System;
using LuaInterface;

public class AsyncOperationWrap
{
	static Type classType = typeof(UnityEngine.AsyncOperation);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AsyncOperation", typeof(UnityEngine.AsyncOperation), regs, fields, typeof(UnityEngine.YieldInstruction));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type and returns 1, the count of results.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
