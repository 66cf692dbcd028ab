/*
 * Exposes MJUIAnimationScale to Lua scripts. Register builds a table of callable methods and a
 * table of From/To property accessors, then hands both to LuaScriptMgr.RegisterLib; after that,
 * Lua calls arrive at the private static callbacks here. Each callback reads its arguments off the
 * Lua stack, forwards to the matching instance member, pushes any result and returns the number of
 * values pushed. The property callbacks fetch the object with GetLuaObject and raise a Lua error
 * when it is missing. The method callbacks fetch it with GetUnityObjectSelf under the class's
 * dotted name.
 */
using System;
using Com.Garledor.GameLib.UI;
using LuaInterface;

public class Com_Garledor_GameLib_UI_MJUIAnimationScaleWrap
{
	public static void Register(IntPtr L)
	{
		// Each entry maps a Lua-visible name to a callback; "__eq" is the Lua metamethod, so Lua's
		// == operator on these objects runs Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitIn", InitIn), 
			new LuaMethod("InitOut", InitOut), 
			new LuaMethod("AnimaitonIn", AnimaitonIn), 
			new LuaMethod("AnimationOut", AnimationOut), 
			new LuaMethod("New", _CreateCom_Garledor_GameLib_UI_MJUIAnimationScale), 
			new LuaMethod("GetClassType", GetClassType), 
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("From", get_From, set_From), 
			new LuaField("To", get_To, set_To)
		};
		// The string is the name Lua scripts use to reach the class, and the last argument passes
		// MJUIAnimation as its base type.
		LuaScriptMgr.RegisterLib(L, "Com.Garledor.GameLib.UI.MJUIAnimationScale", typeof(MJUIAnimationScale), regs, fields, typeof(MJUIAnimation));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCom_Garledor_GameLib_UI_MJUIAnimationScale(IntPtr L)
	{
		// Calling New from Lua raises a Lua error, so scripts can only work with instances handed
		// to them.
		LuaDLL.luaL_error(L, "Com.Garledor.GameLib.UI.MJUIAnimationScale class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_From(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MJUIAnimationScale obj = (MJUIAnimationScale)o;
		// A null result means stack index 1 held no object: a table there gets the unknown-member
		// message, and anything else, such as nil, gets the nil-index message.
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name From");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index From on a nil value");
			}
		}
		// luaL_error raises a Lua error instead of returning normally, so this push is reached
		// only when an object was found; returning 1 tells Lua that one value was pushed.
		LuaScriptMgr.Push(L, obj.From);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_To(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MJUIAnimationScale obj = (MJUIAnimationScale)o;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name To");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index To on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.To);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_From(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MJUIAnimationScale obj = (MJUIAnimationScale)o;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name From");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index From on a nil value");
			}
		}
		// In a property assignment the stack holds the object, the member name and then the new
		// value, so the Vector3 is read from index 3; returning 0 pushes nothing back.
		obj.From = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_To(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MJUIAnimationScale obj = (MJUIAnimationScale)o;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name To");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index To on a nil value");
			}
		}
		obj.To = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitIn(IntPtr L)
	{
		// The count of 1 covers only the self argument, as supplied by a colon call such as
		// anim:InitIn().
		LuaScriptMgr.CheckArgsCount(L, 1);
		MJUIAnimationScale obj = (MJUIAnimationScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.UI.MJUIAnimationScale");
		obj.InitIn();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitOut(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MJUIAnimationScale obj = (MJUIAnimationScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.UI.MJUIAnimationScale");
		obj.InitOut();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimaitonIn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MJUIAnimationScale obj = (MJUIAnimationScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.UI.MJUIAnimationScale");
		obj.AnimaitonIn();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AnimationOut(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MJUIAnimationScale obj = (MJUIAnimationScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.UI.MJUIAnimationScale");
		obj.AnimationOut();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// An argument that is not a UnityEngine.Object becomes null here, so two such arguments
		// compare equal; otherwise Unity's overloaded == decides, giving true for two references
		// to the same object.
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = x == y;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// GetClassType pushes this so Lua can obtain the System.Type of MJUIAnimationScale.
	/// </summary>
	private static Type classType = typeof(MJUIAnimationScale);
}
