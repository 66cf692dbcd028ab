/*
 * Lua sees SimpleFramework.Manager.TimerManager through this registration: base
 * UnityEngine.MonoBehaviour, no fields, one method; GetClassType answers with the Type held in
 * classType, set once when the class initialises.
 */
using System;
using LuaInterface;

public class SimpleFramework_Manager_TimerManagerWrap
{
	static Type classType = typeof(SimpleFramework.Manager.TimerManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.Manager.TimerManager", typeof(SimpleFramework.Manager.TimerManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
