/*
 * Lets Lua build and read a System.Collections.ArrayList: New makes an empty list, Add appends,
 * get_Item reads by index, and Count is a read-only field, its setter slot being null.
 */
using System;
using LuaInterface;

public class ArrayListWrap
{
	static Type classType = typeof(System.Collections.ArrayList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateArrayList),
			new LuaMethod("Add", Add),
			new LuaMethod("get_Item", get_Item),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Count", get_Count, null),
		};

		LuaScriptMgr.RegisterLib(L, "System.Collections.ArrayList", typeof(System.Collections.ArrayList), regs, fields, typeof(object));
	}

	// UpdateFileListHelp builds the file lists ResourceUpdateManager takes as ArrayList.
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateArrayList(IntPtr L)
	{
		// Any arguments are ignored; the new list is pushed as a .NET object and is the single
		// result.
		LuaScriptMgr.PushObject(L, new System.Collections.ArrayList());
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		// Expects exactly two arguments, the list and the value to append.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.ArrayList obj = (System.Collections.ArrayList)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Collections.ArrayList");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// ArrayList.Add returns the new element's index, so adding to a three-item list pushes 3.
		int o = obj.Add(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.ArrayList obj = (System.Collections.ArrayList)o;

		// A missing list raises a Lua error whose text depends on whether argument 1 was a table
		// or something else.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Count");
			else
				LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Count);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.ArrayList obj = (System.Collections.ArrayList)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Collections.ArrayList");
		// The index is zero-based and cut from a Lua number, so 0 reads the first item; an index
		// out of range makes the ArrayList indexer throw.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		object o = obj[arg0];
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
