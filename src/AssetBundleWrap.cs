/*
 * Registers UnityEngine.AssetBundle for Lua with GetClassType as its only method, no fields, and
 * UnityEngine.Object passed as the base type.
 */
using System;
using LuaInterface;

public class AssetBundleWrap
{
	static Type classType = typeof(UnityEngine.AssetBundle);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AssetBundle", typeof(UnityEngine.AssetBundle), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One result: the Type in classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
