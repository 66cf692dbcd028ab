/*
 * Binds the ColliderTriggerEventLuaCallBack component into Lua as a library of that name, with
 * MonoBehaviour as its base. Register builds a method table and a field table, where each field
 * pairs a getter with a setter, and passes both to LuaScriptMgr.RegisterLib. Every getter and
 * setter works the same way: it takes the target from stack slot 1, raises a Lua error if the
 * target is missing, then reads or writes one member. Three of the members hold Lua functions, and
 * TriggerController holds a boolean.
 */
using System;
using LuaInterface;

public class ColliderTriggerEventLuaCallBackWrap
{
	public static void Register(IntPtr L)
	{
		// Scripts call these methods by name, and Lua runs __eq as the metamethod for the ==
		// operator between two wrapped objects.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateColliderTriggerEventLuaCallBack),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// Each field lists its getter first and its setter second, so reading
		// obj.TriggerEnterCallback runs get_TriggerEnterCallback and assigning to it runs
		// set_TriggerEnterCallback.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("TriggerEnterCallback", get_TriggerEnterCallback, set_TriggerEnterCallback),
			new LuaField("TriggerExitCallback", get_TriggerExitCallback, set_TriggerExitCallback),
			new LuaField("TriggerStayCallback", get_TriggerStayCallback, set_TriggerStayCallback),
			new LuaField("TriggerController", get_TriggerController, set_TriggerController)
		};
		LuaScriptMgr.RegisterLib(L, "ColliderTriggerEventLuaCallBack", typeof(ColliderTriggerEventLuaCallBack), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateColliderTriggerEventLuaCallBack(IntPtr L)
	{
		// Always raises a Lua error, so calling New from a script never yields an instance.
		LuaDLL.luaL_error(L, "ColliderTriggerEventLuaCallBack class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType so scripts can inspect the bound type, and returns 1 because
		// one value is left on the stack.
		LuaScriptMgr.Push(L, ColliderTriggerEventLuaCallBackWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TriggerEnterCallback(IntPtr L)
	{
		// Slot 1 holds the object being indexed and slot 2 holds the member name, which this
		// getter does not read because it serves only one member.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ColliderTriggerEventLuaCallBack colliderTriggerEventLuaCallBack = (ColliderTriggerEventLuaCallBack)obj;
		// A null target is reported according to the Lua type in slot 1: a table means a script
		// indexed a table that lacks this member, and any other type is reported as indexing a nil
		// value.
		if (colliderTriggerEventLuaCallBack == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TriggerEnterCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TriggerEnterCallback on a nil value");
			}
		}
		// Returns 1 because the member's value is the single result handed back to Lua.
		LuaScriptMgr.Push(L, colliderTriggerEventLuaCallBack.TriggerEnterCallback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TriggerExitCallback(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ColliderTriggerEventLuaCallBack colliderTriggerEventLuaCallBack = (ColliderTriggerEventLuaCallBack)obj;
		if (colliderTriggerEventLuaCallBack == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TriggerExitCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TriggerExitCallback on a nil value");
			}
		}
		LuaScriptMgr.Push(L, colliderTriggerEventLuaCallBack.TriggerExitCallback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TriggerStayCallback(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ColliderTriggerEventLuaCallBack colliderTriggerEventLuaCallBack = (ColliderTriggerEventLuaCallBack)obj;
		if (colliderTriggerEventLuaCallBack == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TriggerStayCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TriggerStayCallback on a nil value");
			}
		}
		LuaScriptMgr.Push(L, colliderTriggerEventLuaCallBack.TriggerStayCallback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TriggerController(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ColliderTriggerEventLuaCallBack colliderTriggerEventLuaCallBack = (ColliderTriggerEventLuaCallBack)obj;
		if (colliderTriggerEventLuaCallBack == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TriggerController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TriggerController on a nil value");
			}
		}
		LuaScriptMgr.Push(L, colliderTriggerEventLuaCallBack.TriggerController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TriggerEnterCallback(IntPtr L)
	{
		// As with the getters, slot 1 is the target, and a Lua assignment obj.Field = v places the
		// key in slot 2 and the value in slot 3.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ColliderTriggerEventLuaCallBack colliderTriggerEventLuaCallBack = (ColliderTriggerEventLuaCallBack)obj;
		if (colliderTriggerEventLuaCallBack == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TriggerEnterCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TriggerEnterCallback on a nil value");
			}
		}
		// Stores the Lua function from slot 3 on the component, replacing any earlier callback,
		// and returns 0 because an assignment yields no values.
		colliderTriggerEventLuaCallBack.TriggerEnterCallback = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TriggerExitCallback(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ColliderTriggerEventLuaCallBack colliderTriggerEventLuaCallBack = (ColliderTriggerEventLuaCallBack)obj;
		if (colliderTriggerEventLuaCallBack == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TriggerExitCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TriggerExitCallback on a nil value");
			}
		}
		colliderTriggerEventLuaCallBack.TriggerExitCallback = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TriggerStayCallback(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ColliderTriggerEventLuaCallBack colliderTriggerEventLuaCallBack = (ColliderTriggerEventLuaCallBack)obj;
		if (colliderTriggerEventLuaCallBack == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TriggerStayCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TriggerStayCallback on a nil value");
			}
		}
		colliderTriggerEventLuaCallBack.TriggerStayCallback = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TriggerController(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ColliderTriggerEventLuaCallBack colliderTriggerEventLuaCallBack = (ColliderTriggerEventLuaCallBack)obj;
		if (colliderTriggerEventLuaCallBack == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TriggerController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TriggerController on a nil value");
			}
		}
		// Reads slot 3 as a boolean and uses it as the new switch value.
		colliderTriggerEventLuaCallBack.TriggerController = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Exactly two operands are required, which matches the two operands Lua passes to __eq.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == compares identity and treats a destroyed object as equal to null,
		// so two destroyed components, or a destroyed component and a non-Unity value, compare as
		// true.
		bool o = x == y;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached Type that GetClassType pushes, the same type given to RegisterLib.
	/// </summary>
	private static Type classType = typeof(ColliderTriggerEventLuaCallBack);
}
