/*
 * Exposes HallPageStack to Lua through a method table and two read-only static fields. Register
 * installs the tables, and each callback reads its arguments from the Lua stack and returns how
 * many results it pushed.
 */
using System;
using LuaInterface;
using UnityEngine;

public class HallPageStackWrap
{
	private static Type classType = typeof(HallPageStack);
	
	public static void Register(IntPtr L){
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetCurrentPageLevel", GetCurrentPageLevel),
			new LuaMethod("New", _CreateHallPageStack),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Both fields pass null as the setter, so scripts can read Obj and Instance but cannot
		// assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Obj", get_Obj, null),
			new LuaField("Instance", get_Instance, null),
		};
		LuaScriptMgr.RegisterLib(L, "HallPageStack", typeof(HallPageStack), regs, fields, typeof(BasePage));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHallPageStack(IntPtr L)
	{
		LuaDLL.luaL_error(L, "HallPageStack class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Obj(IntPtr L)
	{
		// Reads a static member, so stack arguments are ignored and no instance check is made.
		LuaScriptMgr.Push(L, HallPageStack.Obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, HallPageStack.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentPageLevel(IntPtr L)
	{
		// Only the HallPageStack instance itself is expected on the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		HallPageStack obj = (HallPageStack)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HallPageStack");
		GamePageLevel o = obj.GetCurrentPageLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Values that are not Unity objects become null through the as cast, so two of them
		// compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
