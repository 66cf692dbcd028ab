/*
 * Exposes MutableCoroutineComponent to Lua: Register gathers the method and field callbacks into
 * tables and passes them to LuaScriptMgr.RegisterLib under the name "MutableCoroutineComponent",
 * with MonoBehaviour as the base type. Most callbacks take the component from stack slot 1, turn
 * the later stack values into C# arguments, forward the call to the component and push any result.
 * Each callback returns how many values it left for Lua. The field getters and setters share one
 * null check that raises a Lua error naming the member.
 */
using LuaInterface;

public class MutableCoroutineComponentWrap
{
	public MutableCoroutineComponentWrap()
	{
	}

	/// <summary>
	/// Cached once and pushed unchanged by every GetClassType call.
	/// </summary>
	private static System.Type classType = typeof(MutableCoroutineComponent);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs =new LuaMethod[]
		{
			new LuaMethod("PushLuaFunctionCallRunInDelay", PushLuaFunctionCallRunInDelay),
			new LuaMethod("PushLuaFunctionCallRunInFrame", PushLuaFunctionCallRunInFrame),
			new LuaMethod("RemoveCall", RemoveCall),
			new LuaMethod("PopLuaFunctionCallRunInDelay", PopLuaFunctionCallRunInDelay),
			new LuaMethod("PopAllLuaFunctionRunInDelay", PopAllLuaFunctionRunInDelay),
			new LuaMethod("New", _CreateMutableCoroutineComponent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields =new LuaField[]
		{
			new LuaField("coroutId", get_coroutId, set_coroutId),
			new LuaField("activeCount", get_activeCount, set_activeCount),
		};

		LuaScriptMgr.RegisterLib(L, "MutableCoroutineComponent", typeof(MutableCoroutineComponent), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateMutableCoroutineComponent(System.IntPtr L)
	{
		// Calling New from Lua always raises an error. luaL_error does not return in the Lua C
		// API, so the return below only satisfies the compiler.
		LuaDLL.luaL_error(L, "MutableCoroutineComponent class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_coroutId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MutableCoroutineComponent obj = (MutableCoroutineComponent)o;

		// A table in slot 1 gets the "unknown member" message and any other value gets the
		// nil-index message. Because luaL_error does not return, the push below runs only for a
		// non-null component.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name coroutId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index coroutId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.coroutId);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_activeCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MutableCoroutineComponent obj = (MutableCoroutineComponent)o;

		// Same check as in get_coroutId, with the message naming activeCount.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name activeCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index activeCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.activeCount);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_coroutId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MutableCoroutineComponent obj = (MutableCoroutineComponent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name coroutId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index coroutId on a nil value");
			}
		}

		// Slot 2 holds the key, so the new value is read from slot 3. The int cast truncates, so
		// 2.9 is stored as 2.
		obj.coroutId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_activeCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MutableCoroutineComponent obj = (MutableCoroutineComponent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name activeCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index activeCount on a nil value");
			}
		}

		// Same layout as set_coroutId: slot 3 holds the value, and it is truncated to int.
		obj.activeCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PushLuaFunctionCallRunInDelay(System.IntPtr L)
	{
		// The total stack size decides how many trailing varargs are gathered. For example, self,
		// function, id, delay, a and b give a count of 6, so count - 4 = 2 objects are read from
		// slot 5.
		int count = LuaDLL.lua_gettop(L);

		MutableCoroutineComponent obj = (MutableCoroutineComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MutableCoroutineComponent");
		LuaInterface.LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		object[] objs3 = LuaScriptMgr.GetParamsObject(L, 5, count - 4);
		// The int the component returns is pushed back to Lua as the single result.
		int o = obj.PushLuaFunctionCallRunInDelay(arg0,arg1,arg2,objs3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PushLuaFunctionCallRunInFrame(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		MutableCoroutineComponent obj = (MutableCoroutineComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MutableCoroutineComponent");
		LuaInterface.LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// With no delay argument, the varargs start at slot 4. For example, self, function, id and
		// x give a count of 4, so count - 3 = 1 object is read.
		object[] objs2 = LuaScriptMgr.GetParamsObject(L, 4, count - 3);
		int o = obj.PushLuaFunctionCallRunInFrame(arg0,arg1,objs2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveCall(System.IntPtr L)
	{
		// Expects exactly the component and one numeric argument, which is truncated to int below.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MutableCoroutineComponent obj = (MutableCoroutineComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MutableCoroutineComponent");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.RemoveCall(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PopLuaFunctionCallRunInDelay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes only the component and returns nothing to Lua.
		MutableCoroutineComponent obj = (MutableCoroutineComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MutableCoroutineComponent");
		obj.PopLuaFunctionCallRunInDelay();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PopAllLuaFunctionRunInDelay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Same shape as PopLuaFunctionCallRunInDelay: the component is the only argument and there
		// are no results.
		MutableCoroutineComponent obj = (MutableCoroutineComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MutableCoroutineComponent");
		obj.PopAllLuaFunctionRunInDelay();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast gives null for non-Unity values. Unity's overloaded == treats a destroyed
		// object as equal to null, and two non-Unity operands compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
