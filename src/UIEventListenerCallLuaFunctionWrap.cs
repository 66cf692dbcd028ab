/*
 * Exposes the UIEventListenerCallLuaFunction component to Lua scripts. Register builds tables of
 * static callbacks and field accessors and passes them to LuaScriptMgr.RegisterLib under the
 * class's own name. Each callback gets the raw Lua state pointer, reads its arguments from the Lua
 * stack, and returns how many values it pushed back. Field accessors find the instance in stack
 * slot 1, and setters take the new value from slot 3. Event wrappers accept only the instance and
 * forward to the matching parameterless instance method.
 */
using LuaInterface;

/// <summary>
/// Static glue between Lua and the component; its instance constructor holds no state, and all work
/// happens in the static callbacks.
/// </summary>
public class UIEventListenerCallLuaFunctionWrap {
	public UIEventListenerCallLuaFunctionWrap() {

	}

	/// <summary>
	/// Cached once per process and returned unchanged by GetClassType, so every call pushes the
	/// same Type object.
	/// </summary>
	static System.Type classType = typeof(UIEventListenerCallLuaFunction);

	/// <summary>
	/// Must run against a live Lua state before any script uses the UIEventListenerCallLuaFunction
	/// table. Each string key becomes the name Lua code calls.
	/// </summary>
	public static void Register(System.IntPtr L) {
		// Fifteen event wrappers, then New, GetClassType and the __eq metamethod that Lua consults
		// when comparing two values with ==.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("UIEventListenerOnClick", UIEventListenerOnClick),
			new LuaMethod("UIEventListenerOnSubmit", UIEventListenerOnSubmit),
			new LuaMethod("UIEventListenerOnDoubleClick", UIEventListenerOnDoubleClick),
			new LuaMethod("UIEventListenerOnHover", UIEventListenerOnHover),
			new LuaMethod("UIEventListenerOnPress", UIEventListenerOnPress),
			new LuaMethod("UIEventListenerOnSelect", UIEventListenerOnSelect),
			new LuaMethod("UIEventListenerOnScroll", UIEventListenerOnScroll),
			new LuaMethod("UIEventListenerOnDragStart", UIEventListenerOnDragStart),
			new LuaMethod("UIEventListenerOnDrag", UIEventListenerOnDrag),
			new LuaMethod("UIEventListenerOnDragOver", UIEventListenerOnDragOver),
			new LuaMethod("UIEventListenerOnDragOut", UIEventListenerOnDragOut),
			new LuaMethod("UIEventListenerOnDragEnd", UIEventListenerOnDragEnd),
			new LuaMethod("UIEventListenerOnDrop", UIEventListenerOnDrop),
			new LuaMethod("UIEventListenerOnKey", UIEventListenerOnKey),
			new LuaMethod("UIEventListenerOnTooltip", UIEventListenerOnTooltip),
			new LuaMethod("New", _CreateUIEventListenerCallLuaFunction),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		// Each entry pairs a Lua-visible name with a getter and a setter, so reads and writes of
		// these names go through the accessors below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("voidDelegateCallbackfunction", get_voidDelegateCallbackfunction, set_voidDelegateCallbackfunction),
			new LuaField("BoolDelegateCallbackfunction", get_BoolDelegateCallbackfunction, set_BoolDelegateCallbackfunction),
			new LuaField("FloatDelegateCallbackfunction", get_FloatDelegateCallbackfunction, set_FloatDelegateCallbackfunction),
			new LuaField("VectorDelegateCallbackfunction", get_VectorDelegateCallbackfunction, set_VectorDelegateCallbackfunction),
			new LuaField("ObjectDelegateCallbackfunction", get_ObjectDelegateCallbackfunction, set_ObjectDelegateCallbackfunction),
			new LuaField("KeyCodeDelegateCallbackfunction", get_KeyCodeDelegateCallbackfunction, set_KeyCodeDelegateCallbackfunction),
		};

		// MonoBehaviour is passed as the parent type alongside the method and field tables.
		LuaScriptMgr.RegisterLib(L, "UIEventListenerCallLuaFunction", typeof(UIEventListenerCallLuaFunction), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to New, but it cannot create an instance: scripts must get an existing component from
	/// elsewhere.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIEventListenerCallLuaFunction(System.IntPtr L) {
		// luaL_error raises a Lua error in the calling script, so the script gets this message
		// instead of a result.
		LuaDLL.luaL_error(L, "UIEventListenerCallLuaFunction class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		// One value pushed, hence the return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_voidDelegateCallbackfunction(System.IntPtr L) {
		// Slot 1 holds the object being indexed. A non-null object of another type makes the
		// explicit cast below throw InvalidCastException, while anything that is not a wrapped
		// object yields null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			// The message depends on what was indexed. For t.voidDelegateCallbackfunction with t a
			// plain Lua table, the script sees "unknown member name". For a nil or any other
			// non-table value, it sees "attempt to index ... on a nil value".
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name voidDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index voidDelegateCallbackfunction on a nil value");
			}
		}
		// Pushes the stored callback as it is, then reports one result.
		LuaScriptMgr.Push(L, obj.voidDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BoolDelegateCallbackfunction(System.IntPtr L) {
		// Same lookup and error handling as the void getter, for the bool callback field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name BoolDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index BoolDelegateCallbackfunction on a nil value");
			}
		}
		// Returns one value, the current bool callback.
		LuaScriptMgr.Push(L, obj.BoolDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FloatDelegateCallbackfunction(System.IntPtr L) {
		// Same lookup pattern, applied to the float callback field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name FloatDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index FloatDelegateCallbackfunction on a nil value");
			}
		}
		// One result: the stored float callback.
		LuaScriptMgr.Push(L, obj.FloatDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VectorDelegateCallbackfunction(System.IntPtr L) {
		// Same lookup pattern, applied to the vector callback field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name VectorDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index VectorDelegateCallbackfunction on a nil value");
			}
		}
		// One result: the stored vector callback.
		LuaScriptMgr.Push(L, obj.VectorDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ObjectDelegateCallbackfunction(System.IntPtr L) {
		// Same lookup pattern, applied to the object callback field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ObjectDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ObjectDelegateCallbackfunction on a nil value");
			}
		}
		// One result: the stored object callback.
		LuaScriptMgr.Push(L, obj.ObjectDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KeyCodeDelegateCallbackfunction(System.IntPtr L) {
		// Same lookup pattern, applied to the key-code callback field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name KeyCodeDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index KeyCodeDelegateCallbackfunction on a nil value");
			}
		}
		// One result: the stored key-code callback.
		LuaScriptMgr.Push(L, obj.KeyCodeDelegateCallbackfunction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_voidDelegateCallbackfunction(System.IntPtr L) {
		// Setters find the target the same way getters do, so a missing or wrong-typed target
		// gives the same two error messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name voidDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index voidDelegateCallbackfunction on a nil value");
			}
		}
		// The value comes from slot 3, and slot 2 is never read. Whatever GetLuaFunction returns
		// replaces the previous callback, and nothing is pushed, hence 0.
		obj.voidDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BoolDelegateCallbackfunction(System.IntPtr L) {
		// Same target lookup as the void setter, for the bool callback.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name BoolDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index BoolDelegateCallbackfunction on a nil value");
			}
		}
		// Replaces the bool callback with the function in slot 3. Nothing is returned to Lua.
		obj.BoolDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FloatDelegateCallbackfunction(System.IntPtr L) {
		// Same target lookup, for the float callback.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name FloatDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index FloatDelegateCallbackfunction on a nil value");
			}
		}
		// Replaces the float callback with the function in slot 3.
		obj.FloatDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VectorDelegateCallbackfunction(System.IntPtr L) {
		// Same target lookup, for the vector callback.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name VectorDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index VectorDelegateCallbackfunction on a nil value");
			}
		}
		// Replaces the vector callback with the function in slot 3.
		obj.VectorDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ObjectDelegateCallbackfunction(System.IntPtr L) {
		// Same target lookup, for the object callback.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ObjectDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ObjectDelegateCallbackfunction on a nil value");
			}
		}
		// Replaces the object callback with the function in slot 3.
		obj.ObjectDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_KeyCodeDelegateCallbackfunction(System.IntPtr L) {
		// Same target lookup, for the key-code callback.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)o;
		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name KeyCodeDelegateCallbackfunction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index KeyCodeDelegateCallbackfunction on a nil value");
			}
		}
		// Replaces the key-code callback with the function in slot 3.
		obj.KeyCodeDelegateCallbackfunction = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnClick(System.IntPtr L) {
		// Exactly one argument, the instance itself, as passed by obj:UIEventListenerOnClick().
		// Any extra argument fails the count check before the instance is touched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The class name is handed to GetUnityObjectSelf for use when slot 1 is not a usable
		// instance.
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		// Runs the component's click handler. The wrapper pushes nothing, so the Lua call returns
		// no values.
		obj.UIEventListenerOnClick();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnSubmit(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnSubmit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnDoubleClick(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnDoubleClick();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnHover(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnHover();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnPress(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnPress();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnSelect(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnSelect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnScroll(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnScroll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnDragStart(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnDragStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnDrag(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnDrag();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnDragOver(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnDragOver();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnDragOut(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnDragOut();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnDragEnd(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnDragEnd();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnDrop(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnDrop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnKey(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnKey();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIEventListenerOnTooltip(System.IntPtr L) {
		// Same one-argument contract as the click wrapper.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIEventListenerCallLuaFunction obj = (UIEventListenerCallLuaFunction)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIEventListenerCallLuaFunction");
		obj.UIEventListenerOnTooltip();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L) {
		// The __eq metamethod receives both operands, so exactly two arguments are required.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as conversion turns any non-UnityEngine.Object value into null instead of throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded equality, which treats a destroyed object as
		// equal to null. If both operands are plain non-Unity values, both become null and the
		// result is true.
		bool o = obj1 == obj2;
		// Pushes a Lua boolean as the single result of the comparison.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
