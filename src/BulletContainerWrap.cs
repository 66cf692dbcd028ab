/*
 * Binds BulletContainer to Lua through uLua so scripts can read and write its seven fields and
 * call its four Init methods. Register builds the method and field tables and hands them to
 * LuaScriptMgr.RegisterLib under the name "BulletContainer". Every other method is a static
 * callback that Lua reaches through those tables. Field getters read the instance from stack slot
 * 1 and push one value, while setters read the new value from slot 3. The Init methods check for
 * exactly two arguments, self plus one value, before forwarding the call to the instance.
 */
using UnityEngine;
using System;
using LuaInterface;

public class BulletContainerWrap
{
        /// <summary>
        /// Cached once and returned by GetClassType, so each call hands scripts the same Type
        /// object.
        /// </summary>
        static Type classType = typeof(BulletContainer);

	/// <summary>
	/// Must run against a Lua state before any script touches BulletContainer. The strings in both
	/// arrays are the exact keys scripts use, including the spelling bullet_mulriple, so renaming
	/// an entry breaks scripts that use the old key.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Callable members. __eq is the Lua metamethod name, so a == comparison between bullets in
		// Lua reaches Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitLocalPosition", InitLocalPosition),
			new LuaMethod("InitLocalRotation", InitLocalRotation),
			new LuaMethod("InitBulletSpeed", InitBulletSpeed),
			new LuaMethod("InitBulletMaterial", InitBulletMaterial),
			new LuaMethod("New", _CreateBulletContainer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter, so all seven fields are both readable and
		// writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("bullet", get_bullet, set_bullet),
			new LuaField("moveController", get_moveController, set_moveController),
			new LuaField("bulletController", get_bulletController, set_bulletController),
			new LuaField("bullet_id", get_bullet_id, set_bullet_id),
			new LuaField("bullet_kind", get_bullet_kind, set_bullet_kind),
			new LuaField("bullet_mulriple", get_bullet_mulriple, set_bullet_mulriple),
			new LuaField("lock_fishid", get_lock_fishid, set_lock_fishid),
		};

		// MonoBehaviour is passed as the parent type of the registered class.
		LuaScriptMgr.RegisterLib(L, "BulletContainer", typeof(BulletContainer), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// MonoBehaviour components are not built with a constructor, so New only raises a Lua error.
	/// Scripts must obtain a BulletContainer from an existing object instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBulletContainer(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BulletContainer class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Returns one value: the cached Type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Shared by all seven getters. Slot 1 holds the value being indexed, and when it yields no
	/// BulletContainer, a Lua error is raised instead of a read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bullet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			// The message depends on what slot 1 is. A table means the key was looked up on a
			// table rather than an instance, and anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet on a nil value");
			}
		}
		
		// Reached only when obj is non-null, because luaL_error raises a Lua error rather than
		// returning normally.
		LuaScriptMgr.Push(L, obj.bullet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveController on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.moveController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bulletController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletController on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.bulletController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bullet_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_id on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.bullet_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bullet_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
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
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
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
	static int get_lock_fishid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lock_fishid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lock_fishid on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.lock_fishid);
		return 1;
	}

	/// <summary>
	/// Shared by all seven setters. For an assignment such as b.x = v, Lua passes the instance, the
	/// key and v, so the new value sits in slot 3 and the field name in slot 2 goes unused.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bullet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet on a nil value");
			}
		}
		
		// Slot 3 is read as a GameObject through GetUnityObject.
		obj.bullet = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		// A setter pushes nothing, so it reports zero results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moveController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moveController on a nil value");
			}
		}
		
		// Same shape as set_bullet, reading slot 3 as a BulletMoveController.
		obj.moveController = (BulletMoveController)LuaScriptMgr.GetUnityObject(L, 3, typeof(BulletMoveController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bulletController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bulletController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bulletController on a nil value");
			}
		}
		
		obj.bulletController = (BulletController)LuaScriptMgr.GetUnityObject(L, 3, typeof(BulletController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bullet_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_id on a nil value");
			}
		}
		
		// The Lua number is a double, and the int cast truncates toward zero, so 7.9 stores 7 and
		// -2.5 stores -2.
		obj.bullet_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bullet_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_kind on a nil value");
			}
		}
		
		// The kind is read from slot 3 with GetNetObject, then unboxed into BulletKind by the
		// cast.
		obj.bullet_kind = (BulletKind)LuaScriptMgr.GetNetObject(L, 3, typeof(BulletKind));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bullet_mulriple(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_mulriple");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_mulriple on a nil value");
			}
		}
		
		// Same truncation as bullet_id, so assigning 2.9 stores a multiplier of 2.
		obj.bullet_mulriple = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lock_fishid(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BulletContainer obj = (BulletContainer)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lock_fishid");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lock_fishid on a nil value");
			}
		}
		
		// The locked fish id is stored as an int with the same truncation toward zero.
		obj.lock_fishid = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Scripts call this with method syntax, so slot 1 is the instance and slot 2 the position.
	/// CheckArgsCount requires exactly these two, and GetUnityObjectSelf receives the class name
	/// for its error text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitLocalPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BulletContainer obj = (BulletContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BulletContainer");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.InitLocalPosition(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitLocalRotation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BulletContainer obj = (BulletContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BulletContainer");
		// The angle is narrowed from the Lua double to float before the call.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.InitLocalRotation(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitBulletSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BulletContainer obj = (BulletContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BulletContainer");
		// The speed is truncated to int, so passing 12.6 gives 12.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.InitBulletSpeed(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitBulletMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BulletContainer obj = (BulletContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BulletContainer");
		// The material in slot 2 is read through GetUnityObject as a UnityEngine.Material.
		UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		obj.InitBulletMaterial(arg0);
		return 0;
	}

	/// <summary>
	/// Both operands are taken as UnityEngine.Object, so == uses Unity's own equality, which also
	/// treats a destroyed object as equal to null. A value that is not a UnityEngine.Object becomes
	/// null through the as cast, so two such values compare as true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		// Pushes the boolean result, and returning 1 tells Lua that one value is on the stack.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
