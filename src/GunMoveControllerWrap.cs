/*
 * Exposes GunMoveController components to Lua scripts by registering a method table and a field
 * table with LuaScriptMgr. Register must run against a Lua state before any script touches the
 * type. After that, Lua invokes each static callback with its arguments on the stack, and the
 * callback returns how many results it pushed back. Every field getter and setter follows one
 * pattern: take the component from stack slot 1, raise a Lua error if it is missing, then read or
 * write one member. Construction from Lua is refused, so scripts can only work with instances that
 * already exist.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GunMoveControllerWrap
{
	/// <summary>
	/// Cached once so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(GunMoveController);
	
	public static void Register(IntPtr L){
		// The strings are the names Lua scripts call. __eq is the equality metamethod name, so ==
		// in Lua on these objects reaches Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("StartMoveAction", StartMoveAction),
			new LuaMethod("New", _CreateGunMoveController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each entry pairs a Lua-visible member name with its getter and setter. The strings are
		// the lookup keys, so they must match what scripts write exactly.
		LuaField[] fields = new LuaField[]{
			new LuaField("upDirection", get_upDirection, set_upDirection),
			new LuaField("fireController", get_fireController, set_fireController),
			new LuaField("extraObject1", get_extraObject1, set_extraObject1),
			new LuaField("extraObject2", get_extraObject2, set_extraObject2),
			new LuaField("IsMyGunController", get_IsMyGunController, set_IsMyGunController),
		};
		// Registers the tables under the name GunMoveController, with MonoBehaviour passed as the
		// parent type.
		LuaScriptMgr.RegisterLib(L, "GunMoveController", typeof(GunMoveController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGunMoveController(IntPtr L)
	{
		// Always raises a Lua error, so scripts must get a GunMoveController from an existing
		// object rather than creating one.
		LuaDLL.luaL_error(L, "GunMoveController class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_upDirection(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		// A null here means slot 1 held no GunMoveController. The message tells a table apart,
		// reported as an unknown member, from anything else, reported as indexing nil.
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name upDirection");
			else
				LuaDLL.luaL_error(L, "attempt to index upDirection on a nil value");
		}
		LuaScriptMgr.Push(L, o.upDirection);
		// Returns 1 because exactly one value, the member's current value, was pushed for Lua to
		// receive.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fireController(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name fireController");
			else
				LuaDLL.luaL_error(L, "attempt to index fireController on a nil value");
		}
		LuaScriptMgr.Push(L, o.fireController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_extraObject1(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name extraObject1");
			else
				LuaDLL.luaL_error(L, "attempt to index extraObject1 on a nil value");
		}
		LuaScriptMgr.Push(L, o.extraObject1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_extraObject2(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name extraObject2");
			else
				LuaDLL.luaL_error(L, "attempt to index extraObject2 on a nil value");
		}
		LuaScriptMgr.Push(L, o.extraObject2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsMyGunController(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsMyGunController");
			else
				LuaDLL.luaL_error(L, "attempt to index IsMyGunController on a nil value");
		}
		LuaScriptMgr.Push(L, o.IsMyGunController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_upDirection(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name upDirection");
			else
				LuaDLL.luaL_error(L, "attempt to index upDirection on a nil value");
		}
		// The new value is read from slot 3, after the object in slot 1 and the member name in
		// slot 2; GetBoolean converts it to a C# bool.
		o.upDirection = LuaScriptMgr.GetBoolean(L,3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fireController(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name fireController");
			else
				LuaDLL.luaL_error(L, "attempt to index fireController on a nil value");
		}
		// The value is fetched through GetUnityObject with GunFireController as the expected type,
		// then cast to it.
		o.fireController = (GunFireController)LuaScriptMgr.GetUnityObject(L,3,typeof(GunFireController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_extraObject1(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name extraObject1");
			else
				LuaDLL.luaL_error(L, "attempt to index extraObject1 on a nil value");
		}
		// Same slot-3 read as the other setters, with GameObject as the expected type.
		o.extraObject1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L,3,typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_extraObject2(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name extraObject2");
			else
				LuaDLL.luaL_error(L, "attempt to index extraObject2 on a nil value");
		}
		o.extraObject2 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L,3,typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsMyGunController(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GunMoveController o = (GunMoveController)obj;
		if(o==null)
		{
			LuaTypes type = LuaDLL.lua_type(L,1);
			if(type == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsMyGunController");
			else
				LuaDLL.luaL_error(L, "attempt to index IsMyGunController on a nil value");
		}
		o.IsMyGunController = LuaScriptMgr.GetBoolean(L,3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartMoveAction(IntPtr L)
	{
		// Exactly two stack values are expected: the component itself and the number argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GunMoveController obj = (GunMoveController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GunMoveController");
		// Lua numbers arrive as double and are narrowed to float, so a value such as 0.1 is stored
		// as the nearest float.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.StartMoveAction(arg0);
		// Nothing is pushed, so the Lua call returns no values.
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null, so comparing two
		// such values yields true. Unity's overloaded == also treats a destroyed object as equal
		// to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
