/*
 * Registers the resource manager type for Lua as SimpleFramework.Manager.ResourceManager on a
 * UnityEngine.MonoBehaviour base; fields stay empty, and GetClassType pushes the cached Type and
 * reports one return value.
 */
using System;
using LuaInterface;

public class SimpleFramework_Manager_ResourceManagerWrap
{
	static Type classType = typeof(SimpleFramework.Manager.ResourceManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.Manager.ResourceManager", typeof(SimpleFramework.Manager.ResourceManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
