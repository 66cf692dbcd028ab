/*
 * Binds WidgetReference to Lua under the name WidgetReference, with two lookup methods, an
 * equality metamethod and a readable, writable widgetComponent property. Each method callback
 * reads the receiver from slot 1, forwards the other slots and pushes one result. The property
 * pair is reached through Lua field access: the getter reads the object from slot 1, and the
 * setter takes the new value from slot 3.
 */
using System;
using LuaInterface;

public class WidgetReferenceWrap
{
	public WidgetReferenceWrap()
	{
	}
	private static Type classType = typeof(WidgetReference);

	public static void Register(IntPtr L)
	{
        LuaMethod[] regs =new LuaMethod[] {
			new LuaMethod("GetGameObjectByName", GetGameObjectByName),
			new LuaMethod("GetComponentByName", GetComponentByName),
			new LuaMethod("New", _CreateWidgetReference),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

        // widgetComponent is registered with both a getter and a setter, so Lua can read it and
        // assign to it.
        LuaField[] fields =new LuaField[] {
			new LuaField("widgetComponent", get_widgetComponent, set_widgetComponent),
		};

		LuaScriptMgr.RegisterLib(L, "WidgetReference", typeof(WidgetReference), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWidgetReference(IntPtr L)
	{
		// Construction from Lua is refused, and the class exposes no other way to create an
		// instance.
		LuaDLL.luaL_error(L, "WidgetReference class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_widgetComponent(IntPtr L)
	{
		// A null receiver raises a Lua error whose text depends on slot 1. A table there is
		// reported as an unknown member; any other value is reported as indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WidgetReference obj = (WidgetReference)o;

		if(obj==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
		    
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name widgetComponent");
			}
			else
			{
			    LuaDLL.luaL_error(L, "attempt to index widgetComponent on a nil value");
			}
		}

		// The array is returned to Lua through PushArray.
		LuaScriptMgr.PushArray(L, obj.widgetComponent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_widgetComponent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WidgetReference obj = (WidgetReference)o;

		if(obj==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
		    
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name widgetComponent");
			}
			else
			{
			    LuaDLL.luaL_error(L, "attempt to index widgetComponent on a nil value");
			}
		}

		// Slot 3 holds the assigned value, following the __newindex order of object, key, value.
		// That value is converted into a GameObject array.
		obj.widgetComponent=LuaScriptMgr.GetArrayObject<UnityEngine.GameObject>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObjectByName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WidgetReference obj = (WidgetReference)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReference");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.GameObject o = obj.GetGameObjectByName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentByName(IntPtr L)
	{
		// Three slots are required: the receiver, then the two strings passed in order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WidgetReference obj = (WidgetReference)LuaScriptMgr.GetUnityObjectSelf(L, 1, "WidgetReference");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.Component o = obj.GetComponentByName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == for UnityEngine.Object decides equality.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
