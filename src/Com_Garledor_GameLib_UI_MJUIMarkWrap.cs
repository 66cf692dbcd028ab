/*
 * Exposes MJUIMark to Lua as "Com.Garledor.GameLib.UI.MJUIMark", with MJBehaviour as its base
 * type. It offers only a Value string property, the class-type lookup, equality, and a New that
 * raises an error on every call. Lua reads and writes of Value arrive at get_Value and set_Value.
 * Both fetch the object from stack index 1 and raise a Lua error when it is absent, choosing the
 * message by whether a table sat there.
 */
using System;
using Com.Garledor.GameLib;
using Com.Garledor.GameLib.UI;
using LuaInterface;

public class Com_Garledor_GameLib_UI_MJUIMarkWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCom_Garledor_GameLib_UI_MJUIMark), 
			new LuaMethod("GetClassType", GetClassType), 
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Value", get_Value, set_Value)
		};
		LuaScriptMgr.RegisterLib(L, "Com.Garledor.GameLib.UI.MJUIMark", typeof(MJUIMark), regs, fields, typeof(MJBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCom_Garledor_GameLib_UI_MJUIMark(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Com.Garledor.GameLib.UI.MJUIMark class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MJUIMark obj = (MJUIMark)o;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Value");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Value on a nil value");
			}
		}
		// Reached only for a found object, because luaL_error above raises a Lua error rather than
		// returning; one value is pushed.
		LuaScriptMgr.Push(L, obj.Value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MJUIMark obj = (MJUIMark)o;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Value");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Value on a nil value");
			}
		}
		// The new value is the third stack slot, after the object and the member name, and is read
		// as a string.
		obj.Value = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity arguments both become null and so compare equal; otherwise Unity's == operator
		// compares the two objects.
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = x == y;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	private static Type classType = typeof(MJUIMark);
}
