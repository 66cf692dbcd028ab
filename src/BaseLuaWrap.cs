/*
 * Makes BaseLua known to Lua with only GetClassType in its method table, so OnShow and
 * OnPanelDestory are not listed; MonoBehaviour is its base.
 */
using System;
using LuaInterface;

public class BaseLuaWrap
{
	static Type classType = typeof(BaseLua);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "BaseLua", typeof(BaseLua), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns one value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
