/*
 * Registers LYPYGame3DFishSpawnManager with Lua as a SpawnManager subclass, with GetClassType and
 * a read-only static Instance field.
 */
using System;
using LuaInterface;

public class LYPYGame3DFishSpawnManagerWrap
{
	static Type classType = typeof(LYPYGame3DFishSpawnManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "LYPYGame3DFishSpawnManager", typeof(LYPYGame3DFishSpawnManager), regs, fields, typeof(Com.Garledor.Huanle.MJ.SpawnManager));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Pushes the static reference. It is null before any instance has run Awake and after
		// OnDestroy has cleared it.
		LuaScriptMgr.Push(L, LYPYGame3DFishSpawnManager.Instance);
		return 1;
	}
}
