/*
 * Exposes LYPYGameSpawnManager to Lua as a SpawnManager subclass. It has a read-only Instance
 * field and two static spawn functions; each takes no arguments and pushes the object it returns.
 */
using System;
using LuaInterface;

public class LYPYGameSpawnManagerWrap
{
	static Type classType = typeof(LYPYGameSpawnManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnSpwanBullet", OnSpwanBullet),
			new LuaMethod("OnSpwanCatchFishScore", OnSpwanCatchFishScore),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "LYPYGameSpawnManager", typeof(LYPYGameSpawnManager), regs, fields, typeof(Com.Garledor.Huanle.MJ.SpawnManager));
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
		LuaScriptMgr.Push(L, LYPYGameSpawnManager.Instance);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnSpwanBullet(IntPtr L)
	{
		// Exactly zero arguments are allowed. A Lua colon call would pass the table as an argument
		// and fail this check, so these functions are called with a dot.
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The spawned BulletContainer is pushed to Lua as the single return value.
		BulletContainer o = LYPYGameSpawnManager.OnSpwanBullet();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnSpwanCatchFishScore(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Spawns through the static method and pushes the resulting GameObject as one value.
		UnityEngine.GameObject o = LYPYGameSpawnManager.OnSpwanCatchFishScore();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
