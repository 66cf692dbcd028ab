/*
 * Exposes GunFireController to Lua with one method, StartGunFireAnimation, and two instance
 * fields, aniPlay and palyAnimation. Unlike the static fields in the other wrappers, these
 * accessors need the instance in slot 1 and fetch it with GetLuaObject. When that yields null,
 * they raise a Lua error whose text depends on whether slot 1 holds a table or something else.
 * Setters read the new value from slot 3, after the object and the key.
 */
using System;
using UnityEngine;
using LuaInterface;

public class GunFireControllerWrap
{
	static Type classType = typeof(GunFireController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("StartGunFireAnimation", StartGunFireAnimation),
			new LuaMethod("New", _CreateGunFireController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Both fields have a getter and a setter, so Lua can read and assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("aniPlay", get_aniPlay, set_aniPlay),
			new LuaField("palyAnimation", get_palyAnimation, set_palyAnimation),
		};

		LuaScriptMgr.RegisterLib(L, "GunFireController", typeof(GunFireController), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGunFireController(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GunFireController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_aniPlay(IntPtr L)
	{
		// A null result here sends the call into the error branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GunFireController obj = (GunFireController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// If slot 1 is a plain Lua table, the error reports an unknown member. Any other type,
			// such as nil, gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				// luaL_error does not return normally, so the push below is not reached when obj
				// is null.
				LuaDLL.luaL_error(L, "unknown member name aniPlay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aniPlay on a nil value");
			}
		}

		// Read from the instance, not from the type, because aniPlay is an instance field.
		LuaScriptMgr.Push(L, obj.aniPlay);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_palyAnimation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GunFireController obj = (GunFireController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name palyAnimation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index palyAnimation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.palyAnimation);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_aniPlay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GunFireController obj = (GunFireController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name aniPlay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aniPlay on a nil value");
			}
		}

		// The value in slot 3 is converted with GetUnityObject as an AnimationSprite before it is
		// stored.
		obj.aniPlay = (AnimationSprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(AnimationSprite));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_palyAnimation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GunFireController obj = (GunFireController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name palyAnimation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index palyAnimation on a nil value");
			}
		}

		// GetBoolean reads slot 3 as the new flag value.
		obj.palyAnimation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartGunFireAnimation(IntPtr L)
	{
		// StartGunFireAnimation takes only self, so the colon call must carry no other argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GunFireController obj = (GunFireController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GunFireController");
		obj.StartGunFireAnimation();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// A destroyed GunFireController compares equal to null under UnityEngine.Object's ==
		// operator.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
