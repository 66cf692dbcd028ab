/*
 * Exposes DingEffectGroup components to Lua. Register builds one table of methods and one of six
 * read/write animation fields, then hands both to LuaScriptMgr; after that, each Lua access lands
 * in one of the static callbacks below. Every callback reads its arguments from the Lua stack L,
 * with the target object at index 1, and returns the number of results it pushed. The field
 * accessors take whatever object sits at index 1 and raise a Lua error when it is null.
 * StartEffectGroup and StopEffectGroup fetch self through GetUnityObjectSelf. Register must run
 * against a state before scripts use the DingEffectGroup name.
 */
using UnityEngine;
using LuaInterface;
using System;

public class DingEffectGroupWrap
{
	/// <summary>
	/// Stored once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(DingEffectGroup);

	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua calls with its static callback. __eq is the metamethod Lua
		// consults for ==, and New exists only to raise an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("StartEffectGroup", StartEffectGroup),
			new LuaMethod("StopEffectGroup", StopEffectGroup),
			new LuaMethod("New", _CreateDingEffectGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Lua reaches each field as obj.animationN: reading it calls the get_ callback and
		// assigning it calls the set_ callback.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("animation1", get_animation1, set_animation1),
			new LuaField("animation2", get_animation2, set_animation2),
			new LuaField("animation3", get_animation3, set_animation3),
			new LuaField("animation4", get_animation4, set_animation4),
			new LuaField("animation5", get_animation5, set_animation5),
			new LuaField("animation6", get_animation6, set_animation6),
		};

		LuaScriptMgr.RegisterLib(L, "DingEffectGroup", typeof(DingEffectGroup), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDingEffectGroup(IntPtr L)
	{
		// Lua cannot construct this component, so scripts can only work with instances handed to
		// them. luaL_error does not return, so the return 0 below is never reached.
		LuaDLL.luaL_error(L, "DingEffectGroup class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type object; returning 1 tells Lua that one value was produced.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_animation1(IntPtr L)
	{
		// Index 1 holds the object being indexed. The check below handles the case where it maps
		// to no object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			// A table at index 1 is reported as an unknown member; any other type, such as nil,
			// gets the nil-index message. Because luaL_error does not return, the push below runs
			// only with a non-null obj.
			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation1");
			else
				LuaDLL.luaL_error(L, "attempt to index animation1 on a nil value");
		}

		// Pushes the current animation1 reference, which may itself be null, as the single result.
		LuaScriptMgr.Push(L, obj.animation1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_animation2(IntPtr L)
	{
		// Uses the same check and error path as get_animation1; only the member name differs, and
		// get_animation3 to get_animation6 repeat it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation2");
			else
				LuaDLL.luaL_error(L, "attempt to index animation2 on a nil value");
		}

		LuaScriptMgr.Push(L, obj.animation2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_animation3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation3");
			else
				LuaDLL.luaL_error(L, "attempt to index animation3 on a nil value");
		}

		LuaScriptMgr.Push(L, obj.animation3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_animation4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation4");
			else
				LuaDLL.luaL_error(L, "attempt to index animation4 on a nil value");
		}

		LuaScriptMgr.Push(L, obj.animation4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_animation5(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation5");
			else
				LuaDLL.luaL_error(L, "attempt to index animation5 on a nil value");
		}

		LuaScriptMgr.Push(L, obj.animation5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_animation6(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation6");
			else
				LuaDLL.luaL_error(L, "attempt to index animation6 on a nil value");
		}

		LuaScriptMgr.Push(L, obj.animation6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animation1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation1");
			else
				LuaDLL.luaL_error(L, "attempt to index animation1 on a nil value");
		}

		// The assigned value sits at stack index 3, and index 2 is not read. GetUnityObject
		// fetches it as a FishSpecialEffectAnimation, which is stored into animation1; returning 0
		// pushes nothing back.
		obj.animation1 = (FishSpecialEffectAnimation)LuaScriptMgr.GetUnityObject(L, 3, typeof(FishSpecialEffectAnimation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animation2(IntPtr L)
	{
		// Mirrors set_animation1 for animation2; set_animation3 to set_animation6 follow the same
		// shape, each reading the value from index 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation2");
			else
				LuaDLL.luaL_error(L, "attempt to index animation2 on a nil value");
		}

		obj.animation2 = (FishSpecialEffectAnimation)LuaScriptMgr.GetUnityObject(L, 3, typeof(FishSpecialEffectAnimation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animation3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation3");
			else
				LuaDLL.luaL_error(L, "attempt to index animation3 on a nil value");
		}

		obj.animation3 = (FishSpecialEffectAnimation)LuaScriptMgr.GetUnityObject(L, 3, typeof(FishSpecialEffectAnimation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animation4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation4");
			else
				LuaDLL.luaL_error(L, "attempt to index animation4 on a nil value");
		}

		obj.animation4 = (FishSpecialEffectAnimation)LuaScriptMgr.GetUnityObject(L, 3, typeof(FishSpecialEffectAnimation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animation5(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation5");
			else
				LuaDLL.luaL_error(L, "attempt to index animation5 on a nil value");
		}

		obj.animation5 = (FishSpecialEffectAnimation)LuaScriptMgr.GetUnityObject(L, 3, typeof(FishSpecialEffectAnimation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animation6(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DingEffectGroup obj = (DingEffectGroup)o;

		if (obj == null)
		{
			LuaTypes argType = LuaDLL.lua_type(L, 1);

			if (argType == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animation6");
			else
				LuaDLL.luaL_error(L, "attempt to index animation6 on a nil value");
		}

		obj.animation6 = (FishSpecialEffectAnimation)LuaScriptMgr.GetUnityObject(L, 3, typeof(FishSpecialEffectAnimation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartEffectGroup(IntPtr L)
	{
		// Exactly one argument is allowed, the component itself, so Lua must call
		// obj:StartEffectGroup() with nothing else.
		LuaScriptMgr.CheckArgsCount(L, 1);
		DingEffectGroup obj = (DingEffectGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DingEffectGroup");
		obj.StartEffectGroup();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopEffectGroup(IntPtr L)
	{
		// Follows the same argument rule as StartEffectGroup: only the component itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		DingEffectGroup obj = (DingEffectGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "DingEffectGroup");
		obj.StopEffectGroup();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null, so two such
		// values compare equal. For real objects, Unity's overloaded == applies, under which a
		// destroyed object also equals null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		// Pushes the boolean; returning 1 tells Lua that one value was produced.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
