/*
 * Exposes SimpleFramework.Manager.PanelManager to Lua under its full dotted name, with
 * UnityEngine.MonoBehaviour as base and an empty field table; the single method GetClassType
 * leaves the PanelManager Type on the stack.
 */
using System;
using LuaInterface;

public class SimpleFramework_Manager_PanelManagerWrap
{
	static Type classType = typeof(SimpleFramework.Manager.PanelManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.Manager.PanelManager", typeof(SimpleFramework.Manager.PanelManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
