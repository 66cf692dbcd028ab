/*
 * Exposes the GamePageStackManager component to Lua scripts. Register builds a table of method
 * callbacks and a table of field accessors, then passes both to LuaScriptMgr.RegisterLib under the
 * name GamePageStackManager, with MonoBehaviour as the base type. Each method callback follows one
 * pattern: it checks the argument count, takes the calling component from stack slot 1, forwards
 * to the matching C# method, pushes any result and returns how many values it pushed. The three
 * fields are static members of GamePageStackManager, so their accessors read or write no instance.
 * Register must run against a Lua state before any script uses these names.
 */
using System;
using UnityEngine;
using LuaInterface;

public class GamePageStackManagerWrap
{
	/// <summary>
	/// Type object handed back to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(GamePageStackManager);

	public static void Register(IntPtr L)
	{
		// Each entry pairs the name a Lua script calls with the callback that serves it. "New"
		// maps to a callback that always raises an error, and "__eq" is the equality metamethod
		// Lua uses for ==.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetCurrentlevel", GetCurrentlevel),
			new LuaMethod("InitGameEnv", InitGameEnv),
			new LuaMethod("PageStackManagerInitLoadStackLevel", PageStackManagerInitLoadStackLevel),
			new LuaMethod("PageInMainLoadStackpage", PageInMainLoadStackpage),
			new LuaMethod("PageGotoLoginStackpage", PageGotoLoginStackpage),
			new LuaMethod("PageGotoHallStackpage", PageGotoHallStackpage),
			new LuaMethod("PagePopToLoginStackpage", PagePopToLoginStackpage),
			new LuaMethod("PagePopToLoginStackForGameError", PagePopToLoginStackForGameError),
			new LuaMethod("PageStackManagerInitGameStack", PageStackManagerInitGameStack),
			new LuaMethod("GoEnterNextGamePage", GoEnterNextGamePage),
			new LuaMethod("PageInMainGameStackpage", PageInMainGameStackpage),
			new LuaMethod("GoBackGamePage", GoBackGamePage),
			new LuaMethod("GamePagePanelCreateSuccess", GamePagePanelCreateSuccess),
			new LuaMethod("New", _CreateGamePageStackManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field entry carries a getter and a setter. A null setter, as for Obj and Instance,
		// gives the field no write path from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("gamePageHaveTableStack", get_gamePageHaveTableStack, set_gamePageHaveTableStack),
			new LuaField("Obj", get_Obj, null),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "GamePageStackManager", typeof(GamePageStackManager), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGamePageStackManager(IntPtr L)
	{
		// The component cannot be created from Lua. luaL_error raises a Lua error and does not
		// return normally, so the return below is not reached.
		LuaDLL.luaL_error(L, "GamePageStackManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_gamePageHaveTableStack(IntPtr L)
	{
		// The field is static, so no self object is read from the stack.
		LuaScriptMgr.Push(L, GamePageStackManager.gamePageHaveTableStack);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Obj(IntPtr L)
	{
		LuaScriptMgr.Push(L, GamePageStackManager.Obj);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, GamePageStackManager.Instance);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_gamePageHaveTableStack(IntPtr L)
	{
		// A field assignment arrives as (object, key, value), so the new value sits in slot 3.
		// Slots 1 and 2 are not read because the field is static.
		GamePageStackManager.gamePageHaveTableStack = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrentlevel(IntPtr L)
	{
		// The count includes self, so Lua must call this with colon syntax, for example
		// mgr:GetCurrentlevel(), and pass nothing else. A call with any extra argument is
		// rejected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 holds the receiver supplied by the colon call.
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		int o = obj.GetCurrentlevel();
		// One integer is pushed, which matches the return value 1 that tells Lua how many results
		// to take.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitGameEnv(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		// Returning 0 gives Lua no results, matching the void C# method.
		obj.InitGameEnv();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PageStackManagerInitLoadStackLevel(IntPtr L)
	{
		// Same pattern as InitGameEnv: self is the only argument and no result is returned.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.PageStackManagerInitLoadStackLevel();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PageInMainLoadStackpage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.PageInMainLoadStackpage();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PageGotoLoginStackpage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.PageGotoLoginStackpage();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PageGotoHallStackpage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.PageGotoHallStackpage();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PagePopToLoginStackpage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.PagePopToLoginStackpage();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PagePopToLoginStackForGameError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.PagePopToLoginStackForGameError();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PageStackManagerInitGameStack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.PageStackManagerInitGameStack();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GoEnterNextGamePage(IntPtr L)
	{
		// The same one-argument rule applies here. Any parameter passed from Lua fails the count
		// check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.GoEnterNextGamePage();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PageInMainGameStackpage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.PageInMainGameStackpage();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GoBackGamePage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		obj.GoBackGamePage();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GamePagePanelCreateSuccess(IntPtr L)
	{
		// Two slots are required: the component in slot 1 and the GamePageLevel in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GamePageStackManager obj = (GamePageStackManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GamePageStackManager");
		// The level is read with GetNetObject against typeof(GamePageLevel), not with the Unity
		// object reader used for self.
		GamePageLevel arg0 = (GamePageLevel)LuaScriptMgr.GetNetObject(L, 2, typeof(GamePageLevel));
		obj.GamePagePanelCreateSuccess(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Lua hands both operands of == to this metamethod.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for anything that is not a UnityEngine.Object.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's == operator treats a destroyed object as equal to null. Two
		// references to the same live component give true, and a destroyed component compares
		// equal to a null operand.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
