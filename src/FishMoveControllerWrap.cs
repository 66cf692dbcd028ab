/*
 * Exposes FishMoveController to Lua through LuaInterface. Register builds a table of method
 * callbacks and a table of field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib
 * under the name FishMoveController, with MonoBehaviour as the base type. Each callback is a
 * static function that takes the Lua state, reads its arguments from fixed stack slots, acts on
 * the controller in slot 1 and returns how many values it pushed. The field accessors all share
 * one guard: when slot 1 holds no controller they raise a Lua error, and the message depends on
 * whether slot 1 is a table. The method wrappers check the argument count first, then forward to
 * the matching controller method.
 */
using System;
using LuaInterface;

public class FishMoveControllerWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes unchanged on every call.
	/// </summary>
	static Type classType = typeof(FishMoveController);

	public static void Register(IntPtr L)
	{
		// The strings are the keys Lua code uses. New and __eq are listed here too, so
		// construction and the Lua == metamethod go to the wrappers below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddPath", AddPath),
			new LuaMethod("ClearPath", ClearPath),
			new LuaMethod("FishMoveAction", FishMoveAction),
			new LuaMethod("StartBEZIERMove", StartBEZIERMove),
			new LuaMethod("StartLineMove", StartLineMove),
			new LuaMethod("StopFishMove", StopFishMove),
			new LuaMethod("ContinuationFishMove", ContinuationFishMove),
			new LuaMethod("FishCatchEnd", FishCatchEnd),
			new LuaMethod("New", _CreateFishMoveController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter, so all eight fields here can be both read and
		// assigned from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("xSpeed", get_xSpeed, set_xSpeed),
			new LuaField("ySpeed", get_ySpeed, set_ySpeed),
			new LuaField("zSpeed", get_zSpeed, set_zSpeed),
			new LuaField("fishID", get_fishID, set_fishID),
			new LuaField("fish_kind", get_fish_kind, set_fish_kind),
			new LuaField("moveEndPosition", get_moveEndPosition, set_moveEndPosition),
			new LuaField("trace_type", get_trace_type, set_trace_type),
			new LuaField("path", get_path, set_path),
		};

		// Passes MonoBehaviour as the base type registered alongside this class.
		LuaScriptMgr.RegisterLib(L, "FishMoveController", typeof(FishMoveController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFishMoveController(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return, so the return below is never reached
		// and Lua scripts cannot create a controller through New.
		LuaDLL.luaL_error(L, "FishMoveController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns one value, the cached FishMoveController Type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xSpeed(IntPtr L)
	{
		// Slot 1 holds the value being indexed. A null from GetLuaObject passes through the cast
		// unchanged and is caught by the check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			// A table in slot 1 is reported as an unknown member. Any other type is reported as
			// indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name xSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index xSpeed on a nil value");
			}
		}

		// Reached only with a non-null obj, because luaL_error above does not return.
		LuaScriptMgr.Push(L, obj.xSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ySpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ySpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ySpeed on a nil value");
			}
		}

		// Same guard as xSpeed, so a missing controller never reaches this push.
		LuaScriptMgr.Push(L, obj.ySpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name zSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index zSpeed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.zSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fishID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fishID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fishID on a nil value");
			}
		}

		// Pushes the current fishID as one result.
		LuaScriptMgr.Push(L, obj.fishID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fish_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fish_kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fish_kind on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fish_kind);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveEndPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveEndPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveEndPosition on a nil value");
			}
		}

		// Pushes the stored end position as one result.
		LuaScriptMgr.Push(L, obj.moveEndPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_trace_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trace_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trace_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.trace_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_path(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name path");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index path on a nil value");
			}
		}

		// Unlike the other getters, this uses PushObject, so the List<Vector3> is pushed as a C#
		// object rather than a number or vector.
		LuaScriptMgr.PushObject(L, obj.path);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name xSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index xSpeed on a nil value");
			}
		}

		// Setters receive the new value in slot 3, with the target in slot 1. GetNumber yields a
		// double, which is narrowed to float here, so a value like 0.1 is stored as the nearest
		// float.
		obj.xSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ySpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ySpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ySpeed on a nil value");
			}
		}

		// Same slot-3 read and float narrowing as xSpeed.
		obj.ySpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name zSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index zSpeed on a nil value");
			}
		}

		obj.zSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fishID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fishID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fishID on a nil value");
			}
		}

		// The double-to-int cast truncates toward zero: a Lua value of 7.9 stores 7, and -7.9
		// stores -7. Values outside the int range give an unspecified result in unchecked C#.
		obj.fishID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fish_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fish_kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fish_kind on a nil value");
			}
		}

		// Same truncation as fishID, so 3.5 stores 3.
		obj.fish_kind = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveEndPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveEndPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveEndPosition on a nil value");
			}
		}

		// GetVector3 converts the Lua value in slot 3 into a Vector3 struct.
		obj.moveEndPosition = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_trace_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trace_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trace_type on a nil value");
			}
		}

		// Truncates like the other int fields, so 2.99 stores 2.
		obj.trace_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_path(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishMoveController obj = (FishMoveController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name path");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index path on a nil value");
			}
		}

		// GetNetObject is given List<Vector3> as the expected type for slot 3, and the result is
		// cast to that type before it is assigned.
		obj.path = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPath(IntPtr L)
	{
		// Expects exactly two arguments: the controller as self in slot 1 and the point to add in
		// slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf fetches self from slot 1, with the type name passed along for its
		// checks.
		FishMoveController obj = (FishMoveController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishMoveController");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.AddPath(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearPath(IntPtr L)
	{
		// Only self is expected, and no values are returned.
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishMoveController obj = (FishMoveController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishMoveController");
		obj.ClearPath();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FishMoveAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Forwards to the controller with no arguments beyond self.
		FishMoveController obj = (FishMoveController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishMoveController");
		obj.FishMoveAction();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartBEZIERMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishMoveController obj = (FishMoveController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishMoveController");
		// The iTween returned by the controller is pushed back as the single result.
		iTween o = obj.StartBEZIERMove();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLineMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishMoveController obj = (FishMoveController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishMoveController");
		// As with StartBEZIERMove, the returned iTween is the one result.
		iTween o = obj.StartLineMove();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopFishMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishMoveController obj = (FishMoveController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishMoveController");
		// Takes only self and returns nothing to Lua.
		obj.StopFishMove();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ContinuationFishMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishMoveController obj = (FishMoveController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishMoveController");
		// Takes only self and returns nothing to Lua.
		obj.ContinuationFishMove();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FishCatchEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishMoveController obj = (FishMoveController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishMoveController");
		// Takes only self and returns nothing to Lua.
		obj.FishCatchEnd();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Uses UnityEngine.Object's == operator, under which a destroyed Unity object equals null.
		// Values that are not Unity objects become null through the as casts, so two such values
		// compare equal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
