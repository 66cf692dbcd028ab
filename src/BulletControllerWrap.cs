/*
 * Exposes the BulletController component to Lua. Register installs a library table named
 * BulletController with three functions and eight fields, each field backed by a getter and a
 * setter callback. Every accessor follows the same path: read the component from Lua stack slot 1,
 * raise a Lua error if it is missing, then push the field (getter, one result) or write stack slot
 * 3 into it (setter, no results). Integer fields arrive as Lua numbers and are narrowed to Int32,
 * and flag fields go through GetBoolean. Scripts can read, write and compare instances but cannot
 * construct one.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BulletControllerWrap
{
	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(BulletController);

	/// <summary>
	/// Must run against the Lua state before any script uses BulletController; the names in regs
	/// and fields are the exact keys Lua code uses, including the spelling bullet_mulriple.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBulletController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua-visible name with a getter and a setter, so every listed field is
		// both readable and writable from scripts.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("bullet_id", get_bullet_id, set_bullet_id),
			new LuaField("bullet_kind", get_bullet_kind, set_bullet_kind),
			new LuaField("bullet_mulriple", get_bullet_mulriple, set_bullet_mulriple),
			new LuaField("LockFish", get_LockFish, set_LockFish),
			new LuaField("LockFish_id", get_LockFish_id, set_LockFish_id),
			new LuaField("doTriggerEnter", get_doTriggerEnter, set_doTriggerEnter),
			new LuaField("char_id", get_char_id, set_char_id),
			new LuaField("helpAndroidSendCatchFish", get_helpAndroidSendCatchFish, set_helpAndroidSendCatchFish),
		};

		// The last argument names MonoBehaviour as the base type of BulletController for this
		// registration.
		LuaScriptMgr.RegisterLib(L, "BulletController", typeof(BulletController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBulletController(IntPtr L)
	{
		// BulletController.New always raises a Lua error; luaL_error does not return, so the
		// return 0 is never reached.
		LuaDLL.luaL_error(L, "BulletController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type for BulletController as a single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bullet_id(IntPtr L)
	{
		// For a field read, Lua passes the indexed object in slot 1 and the key in slot 2; only
		// slot 1 is used because the key is fixed by which getter runs.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A null result passes the cast, but an object of another type throws InvalidCastException
		// here instead of reaching the Lua error below.
		BulletController obj = (BulletController)o;

		// luaL_error raises a Lua error and does not return, so the push below never runs with a
		// null obj.
		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means a script indexed a plain table with this name; any other
			// value is reported as indexing nil.
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_id on a nil value");
			}
		}

		// Returns one value, the current bullet_id.
		LuaScriptMgr.Push(L, obj.bullet_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bullet_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_kind on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bullet_kind);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bullet_mulriple(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_mulriple");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_mulriple on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bullet_mulriple);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LockFish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LockFish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LockFish on a nil value");
			}
		}

		// LockFish and LockFish_id are read and written separately, and nothing in these accessors
		// keeps the two consistent.
		LuaScriptMgr.Push(L, obj.LockFish);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LockFish_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LockFish_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LockFish_id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.LockFish_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_doTriggerEnter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name doTriggerEnter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index doTriggerEnter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.doTriggerEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_char_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name char_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index char_id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.char_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_helpAndroidSendCatchFish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name helpAndroidSendCatchFish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index helpAndroidSendCatchFish on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.helpAndroidSendCatchFish);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bullet_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_id on a nil value");
			}
		}

		// In an assignment Lua passes object, key and value in slots 1, 2 and 3, hence slot 3. The
		// Lua number is cast to Int32, so assigning 7.9 stores 7 and -7.9 stores -7.
		obj.bullet_id = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bullet_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_kind on a nil value");
			}
		}

		obj.bullet_kind = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bullet_mulriple(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_mulriple");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_mulriple on a nil value");
			}
		}

		// Same narrowing as bullet_id: a multiplier of 2.5 from Lua is stored as 2.
		obj.bullet_mulriple = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LockFish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LockFish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LockFish on a nil value");
			}
		}

		// Flags take slot 3 through GetBoolean instead of GetNumber.
		obj.LockFish = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LockFish_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LockFish_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LockFish_id on a nil value");
			}
		}

		obj.LockFish_id = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_doTriggerEnter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name doTriggerEnter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index doTriggerEnter on a nil value");
			}
		}

		obj.doTriggerEnter = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_char_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name char_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index char_id on a nil value");
			}
		}

		// Stored as Int32 with the same truncation as the other integer setters.
		obj.char_id = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_helpAndroidSendCatchFish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletController obj = (BulletController)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name helpAndroidSendCatchFish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index helpAndroidSendCatchFish on a nil value");
			}
		}

		obj.helpAndroidSendCatchFish = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Backs == in Lua. Exactly two arguments are required, and each is converted with as, so
		// anything that is not a UnityEngine.Object becomes null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses Unity's equality on UnityEngine.Object: two references to the same component give
		// true, and two non-Unity arguments, both turned into null, also give true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		// Pushes the boolean as the single result.
		return 1;
	}
}
