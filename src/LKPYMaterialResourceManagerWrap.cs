/*
 * Exposes LKPYMaterialResourceManager to Lua as a MonoBehaviour-based library, with GetClassType
 * and four read-only fields. Instance is static; the three material lists are read from an
 * instance. Each list getter takes the object at slot 1, raises a Lua error when it is null, and
 * pushes the field as an array.
 */
using System;
using LuaInterface;

public class LKPYMaterialResourceManagerWrap
{
	static Type classType = typeof(LKPYMaterialResourceManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every setter is null, so Lua can read these fields but cannot assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
			new LuaField("playerBulletMaterialList", get_playerBulletMaterialList, null),
			new LuaField("myBulletMaterialList", get_myBulletMaterialList, null),
			new LuaField("meirenyuMaterialList", get_meirenyuMaterialList, null),
		};

		LuaScriptMgr.RegisterLib(L, "LKPYMaterialResourceManager", typeof(LKPYMaterialResourceManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Ignores the stack and pushes the static Instance as it stands, which may be null.
		LuaScriptMgr.Push(L, LKPYMaterialResourceManager.Instance);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_playerBulletMaterialList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LKPYMaterialResourceManager obj = (LKPYMaterialResourceManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table at slot 1 means a Lua table was indexed for a member it lacks; any other
			// type is reported as indexing nil. luaL_error raises a Lua error in both cases.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playerBulletMaterialList");
			else
				LuaDLL.luaL_error(L, "attempt to index playerBulletMaterialList on a nil value");
		}

		LuaScriptMgr.PushArray(L, obj.playerBulletMaterialList);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_myBulletMaterialList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LKPYMaterialResourceManager obj = (LKPYMaterialResourceManager)o;

		// Same null check as for playerBulletMaterialList, with this field's name in the message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name myBulletMaterialList");
			else
				LuaDLL.luaL_error(L, "attempt to index myBulletMaterialList on a nil value");
		}

		LuaScriptMgr.PushArray(L, obj.myBulletMaterialList);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_meirenyuMaterialList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		LKPYMaterialResourceManager obj = (LKPYMaterialResourceManager)o;

		// Same null check again, for meirenyuMaterialList.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name meirenyuMaterialList");
			else
				LuaDLL.luaL_error(L, "attempt to index meirenyuMaterialList on a nil value");
		}

		LuaScriptMgr.PushArray(L, obj.meirenyuMaterialList);
		return 1;
	}
}
