/*
 * Registers FishPlayerController with Lua in the same pattern: one callable method plus New,
 * GetClassType and __eq, and three fields. fishID can be read and written. IsLookFish and
 * IsLookBoss are registered with a null getter, so Lua can only assign them. Every accessor first
 * checks slot 1 for a controller and raises a Lua error if none is found, and the setters read the
 * new value from slot 3.
 */
using System;
using LuaInterface;

public class FishPlayerControllerWrap
{
	/// <summary>
	/// Cached Type returned by GetClassType.
	/// </summary>
	static Type classType = typeof(FishPlayerController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitControllerWork", InitControllerWork),
			new LuaMethod("New", _CreateFishPlayerController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null getter leaves that field write-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("fishID", get_fishID, set_fishID),
			new LuaField("IsLookFish", null, set_IsLookFish),
			new LuaField("IsLookBoss", null, set_IsLookBoss),
		};

		LuaScriptMgr.RegisterLib(L, "FishPlayerController", typeof(FishPlayerController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFishPlayerController(IntPtr L)
	{
		// luaL_error does not return, so New always fails from Lua and the return is never
		// reached.
		LuaDLL.luaL_error(L, "FishPlayerController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fishID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishPlayerController obj = (FishPlayerController)o;

		if (obj == null)
		{
			// A table in slot 1 gets the unknown-member message, and any other type gets the nil
			// message.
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

		// Reached only with a non-null obj.
		LuaScriptMgr.Push(L, obj.fishID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fishID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishPlayerController obj = (FishPlayerController)o;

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

		// The double from slot 3 is truncated toward zero, so 12.6 stores 12.
		obj.fishID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsLookFish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishPlayerController obj = (FishPlayerController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLookFish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLookFish on a nil value");
			}
		}

		// GetBoolean reads slot 3 as the flag. There is no getter, so Lua cannot read the value
		// back.
		obj.IsLookFish = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsLookBoss(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishPlayerController obj = (FishPlayerController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLookBoss");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLookBoss on a nil value");
			}
		}

		// Same slot-3 boolean read as IsLookFish.
		obj.IsLookBoss = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitControllerWork(IntPtr L)
	{
		// InitControllerWork takes no arguments beyond self.
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishPlayerController obj = (FishPlayerController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishPlayerController");
		obj.InitControllerWork();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Same comparison as the FishMoveController wrapper: destroyed Unity objects equal null,
		// and two non-Unity values both become null and so compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
