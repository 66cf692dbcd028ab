/*
 * Registers SimpleFramework.Util for Lua on an object base with no fields, so DataPath, md5file
 * and the other helpers are not reachable through it; GetClassType pushes the Type.
 */
using System;
using LuaInterface;

public class SimpleFramework_UtilWrap
{
	static Type classType = typeof(SimpleFramework.Util);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.Util", typeof(SimpleFramework.Util), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
