using System;
using LuaInterface;

public class UISpawnManagerWrap
{
	static Type classType = typeof(UISpawnManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UISpawnManager", typeof(UISpawnManager), regs, fields, typeof(Com.Garledor.Huanle.MJ.SpawnManager));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
