/*
 * Registers SimpleFramework.Manager.NetworkManager for Lua, naming UnityEngine.MonoBehaviour as
 * base type to match its C# base; no fields are given, and GetClassType pushes the manager's Type
 * as its one result.
 */
using System;
using LuaInterface;

public class SimpleFramework_Manager_NetworkManagerWrap
{
	static Type classType = typeof(SimpleFramework.Manager.NetworkManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.Manager.NetworkManager", typeof(SimpleFramework.Manager.NetworkManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
