/*
 * Exposes SpawnManager to Lua, registering OnSpwan, OnRecycle and Fetch as methods and caches as a
 * read/write array field, with MJBehaviour as the base type. Each method callback checks its
 * argument count and takes the manager from stack index 1 via GetUnityObjectSelf. It then converts
 * the remaining Lua arguments to a string, GameObject or Transform, calls the manager, and pushes
 * any returned GameObject. The caches accessors move the whole array at once: the getter pushes it
 * as a Lua array, and the setter replaces the field with a CacheObject array built from the
 * assigned value.
 */
using System;
using Com.Garledor.GameLib;
using Com.Garledor.Huanle.MJ;
using LuaInterface;
using UnityEngine;

public class Com_Garledor_Huanle_MJ_SpawnManagerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnSpwan", OnSpwan), 
			new LuaMethod("OnRecycle", OnRecycle), 
			new LuaMethod("Fetch", Fetch), 
			new LuaMethod("New", _CreateCom_Garledor_Huanle_MJ_SpawnManager), 
			new LuaMethod("GetClassType", GetClassType), 
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("caches", get_caches, set_caches)
		};
		LuaScriptMgr.RegisterLib(L, "Com.Garledor.Huanle.MJ.SpawnManager", typeof(SpawnManager), regs, fields, typeof(MJBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCom_Garledor_Huanle_MJ_SpawnManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Com.Garledor.Huanle.MJ.SpawnManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_caches(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		SpawnManager spawnManager = (SpawnManager)obj;
		// A null manager means stack index 1 held nothing usable; a table there is reported as an
		// unknown member, and anything else as indexing nil.
		if (spawnManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name caches");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index caches on a nil value");
			}
		}
		// PushArray hands the caches array to Lua in one push; returning 1 marks it as the single
		// result.
		LuaScriptMgr.PushArray(L, spawnManager.caches);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_caches(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		SpawnManager spawnManager = (SpawnManager)obj;
		if (spawnManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name caches");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index caches on a nil value");
			}
		}
		// The assigned value sits at stack index 3, after the object and the member name, and is
		// converted to a CacheObject array that replaces the field outright.
		spawnManager.caches = LuaScriptMgr.GetArrayObject<CacheObject>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnSpwan(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SpawnManager spawnManager = (SpawnManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.Huanle.MJ.SpawnManager");
		spawnManager.OnSpwan();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnRecycle(IntPtr L)
	{
		// Two arguments are expected: the manager itself and the GameObject passed to OnRecycle,
		// as in mgr:OnRecycle(go).
		LuaScriptMgr.CheckArgsCount(L, 2);
		SpawnManager spawnManager = (SpawnManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.Huanle.MJ.SpawnManager");
		GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		spawnManager.OnRecycle(go);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Fetch(IntPtr L)
	{
		// Three arguments are expected: the manager, a string read with GetLuaString, and the
		// Transform given to Fetch as the parent.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SpawnManager spawnManager = (SpawnManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.Huanle.MJ.SpawnManager");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		Transform parent = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		GameObject obj = spawnManager.Fetch(luaString, parent);
		// The GameObject that Fetch returns is pushed as the one result.
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity arguments both become null and compare equal; otherwise Unity's == operator
		// compares the two objects.
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = x == y;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	private static Type classType = typeof(SpawnManager);
}
