/*
 * Exposes UIScrollViewListenerCallLuaFunction to Lua scripts through LuaInterface, registered with
 * UnityEngine.MonoBehaviour as its base type. Register builds one table of static method callbacks
 * and one of field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib under the
 * class name. Every callback receives the Lua state pointer, reads its arguments from the Lua
 * stack by index, and returns how many values it pushed back. The field accessors share one
 * pattern: take the instance at stack slot 1, raise a Lua error if there is none, then read or
 * write the matching Lua function field. The method wrappers check the argument count and forward
 * to the instance, New always raises an error, and __eq compares two values as UnityEngine.Object.
 */
using LuaInterface;

public class UIScrollViewListenerCallLuaFunctionWrap
{
	public UIScrollViewListenerCallLuaFunctionWrap()
    {
    }

	/// <summary>
	/// Cached once so GetClassType can push the Type without evaluating typeof on every call.
	/// </summary>
	private static System.Type classType = typeof(UIScrollViewListenerCallLuaFunction);

	public static void Register(System.IntPtr L)
    {
		// Each string is the key Lua code uses to reach the callback; "__eq" is the metamethod Lua
		// invokes for the == operator between two of these objects.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("UIScrollViewOnDragStarted", UIScrollViewOnDragStarted),
			new LuaMethod("UIScrollViewOnDragFinished", UIScrollViewOnDragFinished),
			new LuaMethod("UIScrollViewOnMomentumMove", UIScrollViewOnMomentumMove),
			new LuaMethod("UIScrollViewOnStoppedMoving", UIScrollViewOnStoppedMoving),
			new LuaMethod("New", _CreateUIScrollViewListenerCallLuaFunction),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Lua scripts must use these field names exactly as spelled here, since lookup is by the
		// string, not by the C# member.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("DragStartedDelegateCallbackfunction", get_DragStartedDelegateCallbackfunction, set_DragStartedDelegateCallbackfunction),
			new LuaField("DragFinisheddDelegateCallbackfunction", get_DragFinisheddDelegateCallbackfunction, set_DragFinisheddDelegateCallbackfunction),
			new LuaField("MomentumMoveDelegateCallbackfunction", get_MomentumMoveDelegateCallbackfunction, set_MomentumMoveDelegateCallbackfunction),
			new LuaField("StoppedMovingDelegateCallbackfunction", get_StoppedMovingDelegateCallbackfunction, set_StoppedMovingDelegateCallbackfunction),
		};

		LuaScriptMgr.RegisterLib(L, "UIScrollViewListenerCallLuaFunction", typeof(UIScrollViewListenerCallLuaFunction), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateUIScrollViewListenerCallLuaFunction(System.IntPtr L)
    {
		// luaL_error raises a Lua error and does not return normally, so instances can only come
		// from the Unity side; the return 0 exists only to satisfy the C# compiler.
		LuaDLL.luaL_error(L, "UIScrollViewListenerCallLuaFunction class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// One value was pushed, so Lua receives exactly one result.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DragStartedDelegateCallbackfunction(System.IntPtr L)
	{
		// Slot 1 is the object being indexed; a value of some other C# type makes the cast on the
		// next line throw InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)o;

		if (obj == null)
		{
			// A table at slot 1 means Lua is looking up a member the table lacks, while anything
			// else, such as nil, gets the nil-index message; either way luaL_error does not
			// return, so the Push below only runs with a non-null obj.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DragStartedDelegateCallbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index DragStartedDelegateCallbackfunction on a nil value");
		}

		// Pushes the stored Lua function, or nil if none has been assigned, as the single result.
		LuaScriptMgr.Push(L, obj.DragStartedDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DragFinisheddDelegateCallbackfunction(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DragFinisheddDelegateCallbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index DragFinisheddDelegateCallbackfunction on a nil value");
		}

		// Same lookup and error handling as the DragStarted getter, for the DragFinished callback
		// field.
		LuaScriptMgr.Push(L, obj.DragFinisheddDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MomentumMoveDelegateCallbackfunction(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MomentumMoveDelegateCallbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index MomentumMoveDelegateCallbackfunction on a nil value");
		}

		// Same pattern as the other getters, returning the momentum-move callback.
		LuaScriptMgr.Push(L, obj.MomentumMoveDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_StoppedMovingDelegateCallbackfunction(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StoppedMovingDelegateCallbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index StoppedMovingDelegateCallbackfunction on a nil value");
		}

		// Same pattern as the other getters, returning the stopped-moving callback.
		LuaScriptMgr.Push(L, obj.StoppedMovingDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DragStartedDelegateCallbackfunction(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DragStartedDelegateCallbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index DragStartedDelegateCallbackfunction on a nil value");
		}

		// Slot 2 is skipped: a Lua field assignment passes (object, key, value), so slot 3 holds
		// the function being assigned; returning 0 pushes nothing back.
		obj.DragStartedDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DragFinisheddDelegateCallbackfunction(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DragFinisheddDelegateCallbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index DragFinisheddDelegateCallbackfunction on a nil value");
		}

		// As in the DragStarted setter, the assigned value comes from slot 3.
		obj.DragFinisheddDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MomentumMoveDelegateCallbackfunction(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MomentumMoveDelegateCallbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index MomentumMoveDelegateCallbackfunction on a nil value");
		}

		// Overwrites any previously stored momentum-move function with the value at slot 3.
		obj.MomentumMoveDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_StoppedMovingDelegateCallbackfunction(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StoppedMovingDelegateCallbackfunction");
			else
				LuaDLL.luaL_error(L, "attempt to index StoppedMovingDelegateCallbackfunction on a nil value");
		}

		// Overwrites any previously stored stopped-moving function with the value at slot 3.
		obj.StoppedMovingDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UIScrollViewOnDragStarted(System.IntPtr L)
	{
		// Exactly one argument, the instance, is accepted, so Lua must call with colon syntax,
		// e.g. obj:UIScrollViewOnDragStarted(); passing extra arguments is rejected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewListenerCallLuaFunction");
		obj.UIScrollViewOnDragStarted();
		// The wrapped call returns nothing, so no values are pushed.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UIScrollViewOnDragFinished(System.IntPtr L)
	{
		// Same single-argument, colon-call rule as UIScrollViewOnDragStarted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewListenerCallLuaFunction");
		obj.UIScrollViewOnDragFinished();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UIScrollViewOnMomentumMove(System.IntPtr L)
	{
		// Same single-argument rule; the instance is the only stack value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewListenerCallLuaFunction");
		obj.UIScrollViewOnMomentumMove();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UIScrollViewOnStoppedMoving(System.IntPtr L)
	{
		// Same single-argument rule; the instance is the only stack value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIScrollViewListenerCallLuaFunction obj = (UIScrollViewListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIScrollViewListenerCallLuaFunction");
		obj.UIScrollViewOnStoppedMoving();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast yields null for any value that is not a UnityEngine.Object, so two such
		// values, e.g. a plain table and nil, both become null and compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object overloads ==, so a destroyed instance compares equal to null rather
		// than to its old reference.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
