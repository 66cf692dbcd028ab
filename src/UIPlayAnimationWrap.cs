/*
 * Exposes a UIPlayAnimation component to Lua scripts as a set of static callbacks. Each callback
 * reads its arguments off the Lua stack and returns how many results it pushed. Register must run
 * against a Lua state before any script uses the type. It binds three play methods, a constructor
 * stub, a type query and an equality metamethod, plus getter and setter pairs for eleven fields.
 * Instance getters and setters share one pattern: fetch the object in stack slot 1, report a Lua
 * error if it is null, then read or write the field, with setters taking the new value from slot
 * 3.
 */
using LuaInterface;

public class UIPlayAnimationWrap
{
	/// <summary>
	/// Every other member is static, so an instance of the wrapper carries no state.
	/// </summary>
	public UIPlayAnimationWrap()
	{
	}

	/// <summary>
	/// The cached Type is handed to RegisterLib and pushed back by GetClassType, so both report the
	/// same type object.
	/// </summary>
	private static System.Type classType = typeof(UIPlayAnimation);

	/// <summary>
	/// Registers the wrapper under the name UIPlayAnimation. Each LuaField pairs a getter with a
	/// setter, so every listed field is both readable and writable from Lua, and MonoBehaviour is
	/// passed as the base type. Call this once per Lua state before scripts touch UIPlayAnimation.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIPlayAnimation", classType, new LuaMethod[]
		{
			new LuaMethod("Play", Play),
			new LuaMethod("PlayForward", PlayForward),
			new LuaMethod("PlayReverse", PlayReverse),
			new LuaMethod("New", _CreateUIPlayAnimation),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		}, new LuaField[]
		{
			new LuaField("current", get_current, set_current),
			new LuaField("target", get_target, set_target),
			new LuaField("animator", get_animator, set_animator),
			new LuaField("clipName", get_clipName, set_clipName),
			new LuaField("trigger", get_trigger, set_trigger),
			new LuaField("playDirection", get_playDirection, set_playDirection),
			new LuaField("resetOnPlay", get_resetOnPlay, set_resetOnPlay),
			new LuaField("clearSelection", get_clearSelection, set_clearSelection),
			new LuaField("ifDisabledOnPlay", get_ifDisabledOnPlay, set_ifDisabledOnPlay),
			new LuaField("disableWhenFinished", get_disableWhenFinished, set_disableWhenFinished),
			new LuaField("onFinished", get_onFinished, set_onFinished)
		}, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// The attribute marks the method as a native callback so it can be handed to the Lua runtime
	/// under AOT compilation. Every callback here follows the Lua C-function convention of
	/// returning the count of results left on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUIPlayAnimation(System.IntPtr L)
	{
		// New is bound only to report this error, so scripts cannot create the component through
		// the wrapper.
		LuaDLL.luaL_error(L, "UIPlayAnimation class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type as the single result, matching the return value of 1.
		LuaScriptMgr.Push(L, UIPlayAnimationWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_current(System.IntPtr L)
	{
		// current is static, so no object is read from the stack and slot 1 is ignored.
		LuaScriptMgr.Push(L, UIPlayAnimation.current);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_target(System.IntPtr L)
	{
		// Slot 1 holds the object being indexed. A missing object gives null, while a C# object of
		// some other type makes the cast throw InvalidCastException instead.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		// A null object leads to a Lua error. A table in slot 1 is reported as an unknown member
		// name; any other value, such as nil, is reported as indexing nil. The same check opens
		// every instance getter and setter below.
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.target);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_animator(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animator on a nil value");
			}
		}
		// Pushed through the same typed Push path as target; the later getters differ only in the
		// field they read.
		LuaScriptMgr.Push(L, obj.animator);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clipName(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clipName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clipName on a nil value");
			}
		}
		// clipName is a string field and goes out through the string Push overload.
		LuaScriptMgr.Push(L, obj.clipName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_trigger(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trigger on a nil value");
			}
		}
		// Enum fields such as trigger are pushed through Push; their setters read them back by
		// unboxing as int.
		LuaScriptMgr.Push(L, obj.trigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playDirection(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playDirection");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playDirection on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.playDirection);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_resetOnPlay(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resetOnPlay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resetOnPlay on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.resetOnPlay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clearSelection(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clearSelection");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clearSelection on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.clearSelection);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ifDisabledOnPlay(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ifDisabledOnPlay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ifDisabledOnPlay on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ifDisabledOnPlay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_disableWhenFinished(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disableWhenFinished");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disableWhenFinished on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.disableWhenFinished);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onFinished(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onFinished");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onFinished on a nil value");
			}
		}
		// Unlike the other getters, the onFinished list goes through PushObject rather than a
		// typed Push overload.
		LuaScriptMgr.PushObject(L, obj.onFinished);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_current(System.IntPtr L)
	{
		// The new value is read from slot 3, the slot every setter uses for the assigned value.
		// Slot 1 is not examined here because the field is static. GetUnityObject is given
		// UIPlayAnimation as the expected type.
		UIPlayAnimation.current = (UIPlayAnimation)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIPlayAnimation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_target(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target on a nil value");
			}
		}
		// GetUnityObject is told to expect a UnityEngine.Animation, and the result is cast to that
		// type before being stored.
		obj.target = (UnityEngine.Animation)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Animation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_animator(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name animator");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index animator on a nil value");
			}
		}
		obj.animator = (UnityEngine.Animator)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Animator));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clipName(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clipName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clipName on a nil value");
			}
		}
		// clipName takes its string straight from slot 3 through GetString.
		obj.clipName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_trigger(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trigger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trigger on a nil value");
			}
		}
		// GetNetObject returns the value boxed. It is unboxed as int and then cast to the enum, so
		// the boxed value must be an int or an enum whose underlying type is int, or the unbox
		// throws InvalidCastException.
		obj.trigger = (AnimationOrTween.Trigger)((int)LuaScriptMgr.GetNetObject(L, 3, typeof(AnimationOrTween.Trigger)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playDirection(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playDirection");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playDirection on a nil value");
			}
		}
		// Same unbox-as-int path as trigger, here producing a Direction.
		obj.playDirection = (AnimationOrTween.Direction)((int)LuaScriptMgr.GetNetObject(L, 3, typeof(AnimationOrTween.Direction)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_resetOnPlay(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name resetOnPlay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index resetOnPlay on a nil value");
			}
		}
		// This stores the field value only; Play with three arguments takes its own reset flag
		// from the stack rather than reading this field through the wrapper.
		obj.resetOnPlay = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clearSelection(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clearSelection");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clearSelection on a nil value");
			}
		}
		obj.clearSelection = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ifDisabledOnPlay(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ifDisabledOnPlay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ifDisabledOnPlay on a nil value");
			}
		}
		// Same unbox-as-int path, producing an EnableCondition.
		obj.ifDisabledOnPlay = (AnimationOrTween.EnableCondition)((int)LuaScriptMgr.GetNetObject(L, 3, typeof(AnimationOrTween.EnableCondition)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_disableWhenFinished(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disableWhenFinished");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disableWhenFinished on a nil value");
			}
		}
		// Same unbox-as-int path, producing a DisableCondition.
		obj.disableWhenFinished = (AnimationOrTween.DisableCondition)((int)LuaScriptMgr.GetNetObject(L, 3, typeof(AnimationOrTween.DisableCondition)));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onFinished(System.IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)luaObject;
		if (obj == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onFinished");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onFinished on a nil value");
			}
		}
		// The value must be a List<EventDelegate>. The assignment replaces the component's whole
		// list rather than adding entries to it.
		obj.onFinished = (System.Collections.Generic.List<EventDelegate>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<EventDelegate>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Play(System.IntPtr L)
	{
		// The overload is chosen by argument count, including self. obj:Play(true) gives a count
		// of 2 and calls Play(forward). obj:Play(false, true) gives a count of 3 and calls
		// Play(forward, resetOnPlay) with forward false and reset true. Any other count falls
		// through to the error below.
		int count = LuaDLL.lua_gettop(L);
		if (count == 2)
		{
			// GetUnityObjectSelf fetches the component the method was called on from slot 1, with
			// the type name passed along.
			UIPlayAnimation obj = (UIPlayAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPlayAnimation");
			bool forward = LuaScriptMgr.GetBoolean(L, 2);
			obj.Play(forward);
			return 0;
		}
		if (count == 3)
		{
			UIPlayAnimation obj = (UIPlayAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPlayAnimation");
			bool forward = LuaScriptMgr.GetBoolean(L, 2);
			bool resetOnPlay = LuaScriptMgr.GetBoolean(L, 3);
			obj.Play(forward, resetOnPlay);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: UIPlayAnimation.Play");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayForward(System.IntPtr L)
	{
		// Only the self argument is allowed, so CheckArgsCount rejects a call like
		// obj:PlayForward(true), whose count is 2.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPlayAnimation");
		obj.PlayForward();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayReverse(System.IntPtr L)
	{
		// Same single-argument rule as PlayForward.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIPlayAnimation obj = (UIPlayAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPlayAnimation");
		obj.PlayReverse();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null, so two such
		// values, for example two nils, compare equal. The == here is UnityEngine.Object's
		// overloaded operator, under which a destroyed object compares equal to null.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool value = @object == object2;
		// Pushes the boolean as the single result of the __eq metamethod.
		LuaScriptMgr.Push(L, value);
		return 1;
	}
}
