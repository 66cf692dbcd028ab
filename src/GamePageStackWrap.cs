/*
 * Exposes the GamePageStack page to Lua under the name GamePageStack, registered with BasePage as
 * its base type. Its two methods take the calling object from slot 1, call the C# method and push
 * the single result back. Obj and Instance are static and read-only from Lua, and New always
 * raises an error because no Lua constructor exists.
 */
using System;
using UnityEngine;
using LuaInterface;

public class GamePageStackWrap
{
	static Type classType = typeof(GamePageStack);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetCurrentPageLevel", GetCurrentPageLevel),
			new LuaMethod("OnGameLoadOtherCameScene", OnGameLoadOtherCameScene),
			new LuaMethod("New", _CreateGamePageStack),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Obj", get_Obj, null),
			new LuaField("Instance", get_Instance, null),
		};

		// BasePage is named as the base type here, whereas the GamePageStackManager and
		// GunFireController wrappers name MonoBehaviour.
		LuaScriptMgr.RegisterLib(L, "GamePageStack", typeof(GamePageStack), regs, fields, typeof(BasePage));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGamePageStack(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GamePageStack class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Obj(IntPtr L)
	{
		LuaScriptMgr.Push(L, GamePageStack.Obj);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, GamePageStack.Instance);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrentPageLevel(IntPtr L)
	{
		// Only self is accepted, so the call must use colon syntax with no extra arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStack obj = (GamePageStack)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStack");
		GamePageLevel o = obj.GetCurrentPageLevel();
		// The GamePageLevel value is pushed as the single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnGameLoadOtherCameScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStack obj = (GamePageStack)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStack");
		// The bool result is pushed, so Lua receives true or false.
		bool o = obj.OnGameLoadOtherCameScene();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// As in the other wrappers, a destroyed object and a non-Unity value both act as null in
		// this comparison.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
