/*
 * Exposes the CallLuaFunctionUpdate component to Lua with the same pattern as the BulletController
 * wrapper: New always raises an error, GetClassType pushes the type, __eq compares Unity objects,
 * and one field, updateCallBack, is read and written through getter and setter callbacks. The
 * setter stores a Lua function reference on the component, and the getter pushes it back.
 */
using System;
using LuaInterface;
using UnityEngine;

public class CallLuaFunctionUpdateWrap
{
	static Type classType = typeof(CallLuaFunctionUpdate);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCallLuaFunctionUpdate),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("updateCallBack", get_updateCallBack, set_updateCallBack),
		};

		LuaScriptMgr.RegisterLib(L, "CallLuaFunctionUpdate", typeof(CallLuaFunctionUpdate), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCallLuaFunctionUpdate(IntPtr L)
	{
		// Instances can't be made from Lua; this raises a Lua error and the return is not reached.
		LuaDLL.luaL_error(L, "CallLuaFunctionUpdate class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_updateCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CallLuaFunctionUpdate obj = (CallLuaFunctionUpdate)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name updateCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index updateCallBack on a nil value");
			}
		}

		// Pushes the LuaFunction currently stored on the component.
		LuaScriptMgr.Push(L, obj.updateCallBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_updateCallBack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CallLuaFunctionUpdate obj = (CallLuaFunctionUpdate)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name updateCallBack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index updateCallBack on a nil value");
			}
		}

		// Slot 3 holds the assigned value; GetLuaFunction converts it to a LuaFunction, which
		// replaces any earlier callback on this component.
		obj.updateCallBack = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Non-Unity arguments become null through the as conversions, so two of them compare
		// equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
