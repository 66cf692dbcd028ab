/*
 * Exposes the LuaCtrlBase controller type to Lua as the library "SimpleFramework.LuaCtrlBase".
 * Register builds the method table and passes it to LuaScriptMgr. Each callback reads its
 * arguments from the Lua stack, with the controller itself at index 1. It then calls the matching
 * C# member and returns how many results it pushed. Lua cannot construct the type, and equality
 * compares the underlying Unity objects.
 */
using System;
using LuaInterface;
	
public class SimpleFramework_LuaCtrlBaseWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnInit", OnInit),
			new LuaMethod("GetGameObject", GetGameObject),
			new LuaMethod("AddClick", AddClick),
			new LuaMethod("ClearClick", ClearClick),
			new LuaMethod("New", _CreateSimpleFramework_LuaCtrlBase),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// BehaviourBase is given as the parent type, and the field table is empty, so only the
		// methods above are registered.
		LuaScriptMgr.RegisterLib(L, "SimpleFramework.LuaCtrlBase", typeof(SimpleFramework.LuaCtrlBase), regs, fields, typeof(SimpleFramework.BehaviourBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSimpleFramework_LuaCtrlBase(IntPtr L)
	{
		// Any Lua call to New ends in this error, so scripts never create a controller themselves.
		LuaDLL.luaL_error(L, "SimpleFramework.LuaCtrlBase class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(SimpleFramework.LuaCtrlBase);
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type object itself, not an instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInit(IntPtr L)
	{
		// Three slots are the controller plus a bundle and a string, so a Lua call looks like
		// ctrl:OnInit(bundle, name).
		LuaScriptMgr.CheckArgsCount(L, 3);
		SimpleFramework.LuaCtrlBase obj = (SimpleFramework.LuaCtrlBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SimpleFramework.LuaCtrlBase");
		UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.AssetBundle));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnInit(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		SimpleFramework.LuaCtrlBase obj = (SimpleFramework.LuaCtrlBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SimpleFramework.LuaCtrlBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.GameObject o = obj.GetGameObject(arg0);
		// The cast to UnityEngine.Object selects the Push overload used for Unity objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		SimpleFramework.LuaCtrlBase obj = (SimpleFramework.LuaCtrlBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SimpleFramework.LuaCtrlBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The Lua function from slot 3 is handed to AddClick together with the name from slot 2.
		LuaInterface.LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.AddClick(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SimpleFramework.LuaCtrlBase obj = (SimpleFramework.LuaCtrlBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SimpleFramework.LuaCtrlBase");
		obj.ClearClick();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not Unity objects become null through as, so two such values compare
		// equal. Unity's overloaded == also treats a destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
