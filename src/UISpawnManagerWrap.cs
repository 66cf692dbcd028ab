/*
 * Exposes UISpawnManager to Lua, with a SpawnManager type as its base, and adds OnSpwanUI and
 * OnRecycleUI beside GetClassType. Each function takes the instance from stack slot 1 and its
 * arguments from the slots after it, calls the matching C# method, and pushes any result.
 */
using System;
using LuaInterface;

public class UISpawnManagerWrap
{
	static Type classType = typeof(UISpawnManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnSpwanUI", OnSpwanUI),
			new LuaMethod("OnRecycleUI", OnRecycleUI),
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

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnSpwanUI(IntPtr L)
	{
		// lua_gettop counts everything on the stack, including self. For example, the instance
		// plus a name gives 2 and picks the one-argument overload, while adding a parent Transform
		// gives 3 and picks the two-argument overload.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UISpawnManager obj = (UISpawnManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISpawnManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.GameObject o = obj.OnSpwanUI(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			UISpawnManager obj = (UISpawnManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISpawnManager");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
			UnityEngine.GameObject o = obj.OnSpwanUI(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Any other count, such as 1 when the name is left out, raises a Lua error that names the
		// method.
		LuaDLL.luaL_error(L, "invalid arguments to method: UISpawnManager.OnSpwanUI");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnRecycleUI(IntPtr L)
	{
		// Exactly two stack values are required: the instance and the GameObject passed to
		// OnRecycleUI. Nothing is pushed, so the function reports zero results.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UISpawnManager obj = (UISpawnManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UISpawnManager");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.OnRecycleUI(arg0);
		return 0;
	}
}
