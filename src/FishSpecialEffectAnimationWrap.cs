/*
 * Exposes the FishSpecialEffectAnimation component to Lua through LuaInterface, so scripts can
 * read and write its fields and call three of its methods. Register builds a method table and a
 * field table of getter and setter callbacks, then passes both to LuaScriptMgr.RegisterLib with
 * UnityEngine.MonoBehaviour as the base type. Each callback reads its arguments from the Lua stack
 * L by position, with slot 1 holding the component. The int it returns is the number of results
 * left for Lua: getters push one value and return 1, while setters and the method calls return 0.
 * The only state kept here is the cached classType.
 */
using System;
using LuaInterface;

public class FishSpecialEffectAnimationWrap
{
	public FishSpecialEffectAnimationWrap() { }
	/// <summary>
	/// Computed once per type and handed back to Lua by GetClassType, so each call pushes the same
	/// System.Type.
	/// </summary>
	private static System.Type classType = typeof(FishSpecialEffectAnimation);
	/// <summary>
	/// Must run against a Lua state before scripts on that state can use these names; all it does
	/// is fill the two tables and register them.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each entry maps a Lua-visible name to a callback. "New" goes to a function that only
		// raises an error, and "__eq" is the Lua metamethod that the == operator uses when
		// comparing two userdata values.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("StartNetAnimation", StartNetAnimation),
			new LuaMethod("AnimationSotpDestoryResource", AnimationSotpDestoryResource),
			new LuaMethod("PlayAnimationSprite", PlayAnimationSprite),
			new LuaMethod("New", _CreateFishSpecialEffectAnimation),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field name pairs a getter with a setter. A new field needs a get_ and set_ callback
		// here, and its string must match the member the callbacks touch.
		LuaField[] fields = new LuaField[]{
			new LuaField("columnXSize", get_columnXSize, set_columnXSize),
			new LuaField("columnYSize", get_columnYSize, set_columnYSize),
			new LuaField("lineMode", get_lineMode, set_lineMode),
			new LuaField("pingpangMode", get_pingpangMode, set_pingpangMode),
			new LuaField("frameSpeed", get_frameSpeed, set_frameSpeed),
			new LuaField("direction", get_direction, set_direction),
			new LuaField("destory", get_destory, set_destory),
			new LuaField("lastFrameNo", get_lastFrameNo, set_lastFrameNo),
			new LuaField("CustomFrameNumber", get_CustomFrameNumber, set_CustomFrameNumber),
			new LuaField("DoWork", get_DoWork, set_DoWork),
			new LuaField("effectMaterial", get_effectMaterial, set_effectMaterial),
		};

		// The final argument names MonoBehaviour as the base, so members not listed here are
		// looked up on that type's registration.
		LuaScriptMgr.RegisterLib(L, "FishSpecialEffectAnimation", typeof(FishSpecialEffectAnimation), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFishSpecialEffectAnimation(IntPtr L)
	{
		// luaL_error raises a Lua error, so scripts that call New get an error message instead of
		// a new component.
		LuaDLL.luaL_error(L, "FishSpecialEffectAnimation class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One result, the System.Type, is left on the stack, which matches the returned 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_columnXSize(IntPtr L)
	{
		// Slot 1 is the object being indexed. GetLuaObject maps it back to its C# object, and the
		// explicit cast throws InvalidCastException if that object is some other non-null type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		// Null means slot 1 held no C# component. The Lua type then picks the message: a table
		// gives "unknown member name", and anything else, such as nil, gives "attempt to index ...
		// on a nil value".
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name columnXSize");
			else
				LuaDLL.luaL_error(L, "attempt to index columnXSize on a nil value");
		}

		// Pushes the current int onto the stack. The getters below follow this same pattern and
		// differ only in the field read.
		LuaScriptMgr.Push(L, obj.columnXSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_columnYSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name columnYSize");
			else
				LuaDLL.luaL_error(L, "attempt to index columnYSize on a nil value");
		}

		LuaScriptMgr.Push(L, obj.columnYSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name lineMode");
			else
				LuaDLL.luaL_error(L, "attempt to index lineMode on a nil value");
		}

		LuaScriptMgr.Push(L, obj.lineMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pingpangMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name pingpangMode");
			else
				LuaDLL.luaL_error(L, "attempt to index pingpangMode on a nil value");
		}

		LuaScriptMgr.Push(L, obj.pingpangMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frameSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name frameSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index frameSpeed on a nil value");
		}

		// frameSpeed is a float, so Lua receives it as a number with float precision.
		LuaScriptMgr.Push(L, obj.frameSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_direction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name direction");
			else
				LuaDLL.luaL_error(L, "attempt to index direction on a nil value");
		}

		LuaScriptMgr.Push(L, obj.direction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_destory(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name destory");
			else
				LuaDLL.luaL_error(L, "attempt to index destory on a nil value");
		}

		// destory is pushed as a Lua boolean, like lineMode, pingpangMode, direction and DoWork.
		LuaScriptMgr.Push(L, obj.destory);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastFrameNo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name lastFrameNo");
			else
				LuaDLL.luaL_error(L, "attempt to index lastFrameNo on a nil value");
		}

		LuaScriptMgr.Push(L, obj.lastFrameNo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CustomFrameNumber(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CustomFrameNumber");
			else
				LuaDLL.luaL_error(L, "attempt to index CustomFrameNumber on a nil value");
		}

		LuaScriptMgr.Push(L, obj.CustomFrameNumber);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DoWork(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DoWork");
			else
				LuaDLL.luaL_error(L, "attempt to index DoWork on a nil value");
		}

		LuaScriptMgr.Push(L, obj.DoWork);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effectMaterial(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name effectMaterial");
			else
				LuaDLL.luaL_error(L, "attempt to index effectMaterial on a nil value");
		}

		// Pushes the Material reference itself. Changes that Lua makes to its properties affect
		// the material the component uses.
		LuaScriptMgr.Push(L, obj.effectMaterial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_columnXSize(IntPtr L)
	{
		// Setters share the getters' null check. For an assignment such as obj.field = v, Lua
		// passes the object, the key and the value, so slot 2 is the field name and slot 3 is the
		// new value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name columnXSize");
			else
				LuaDLL.luaL_error(L, "attempt to index columnXSize on a nil value");
		}

		// GetNumber returns a double, and the int cast truncates toward zero: 3.9 becomes 3 and
		// -2.7 becomes -2.
		obj.columnXSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_columnYSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name columnYSize");
			else
				LuaDLL.luaL_error(L, "attempt to index columnYSize on a nil value");
		}

		obj.columnYSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name lineMode");
			else
				LuaDLL.luaL_error(L, "attempt to index lineMode on a nil value");
		}

		// Reads slot 3 as a boolean and stores it directly. pingpangMode, direction, destory and
		// DoWork are set the same way.
		obj.lineMode = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pingpangMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name pingpangMode");
			else
				LuaDLL.luaL_error(L, "attempt to index pingpangMode on a nil value");
		}

		obj.pingpangMode = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_frameSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name frameSpeed");
			else
				LuaDLL.luaL_error(L, "attempt to index frameSpeed on a nil value");
		}

		// The double from Lua is narrowed to float, so a value such as 0.1 is stored as the
		// nearest float rather than exactly.
		obj.frameSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_direction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name direction");
			else
				LuaDLL.luaL_error(L, "attempt to index direction on a nil value");
		}

		obj.direction = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_destory(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name destory");
			else
				LuaDLL.luaL_error(L, "attempt to index destory on a nil value");
		}

		obj.destory = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lastFrameNo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name lastFrameNo");
			else
				LuaDLL.luaL_error(L, "attempt to index lastFrameNo on a nil value");
		}

		// Truncates like the other int setters, so a fractional frame number from Lua loses its
		// fraction.
		obj.lastFrameNo = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CustomFrameNumber(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CustomFrameNumber");
			else
				LuaDLL.luaL_error(L, "attempt to index CustomFrameNumber on a nil value");
		}

		// Same int truncation as lastFrameNo. 7.5 is stored as 7.
		obj.CustomFrameNumber = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DoWork(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DoWork");
			else
				LuaDLL.luaL_error(L, "attempt to index DoWork on a nil value");
		}

		obj.DoWork = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effectMaterial(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name effectMaterial");
			else
				LuaDLL.luaL_error(L, "attempt to index effectMaterial on a nil value");
		}

		// GetUnityObject is given the expected type Material for slot 3, and the result is cast to
		// Material before it is stored.
		obj.effectMaterial = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartNetAnimation(IntPtr L)
	{
		// Exactly one argument is expected: the component itself, as in a colon call such as
		// anim:StartNetAnimation() with nothing after it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf takes the class name as its third argument and returns the component
		// in slot 1, which is then cast and called.
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishSpecialEffectAnimation");
		obj.StartNetAnimation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationSotpDestoryResource(IntPtr L)
	{
		// Same one-argument check as StartNetAnimation. Passing any extra value from Lua fails the
		// count check before the component is touched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishSpecialEffectAnimation");
		obj.AnimationSotpDestoryResource();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAnimationSprite(IntPtr L)
	{
		// Also takes only the component. Nothing is returned to Lua, so the 0 result count
		// follows.
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishSpecialEffectAnimation obj = (FishSpecialEffectAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishSpecialEffectAnimation");
		obj.PlayAnimationSprite();
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Lua calls __eq with both operands, so exactly two arguments are required.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for anything that is not a UnityEngine.Object. Two such values
		// therefore both become null and compare equal.
		UnityEngine.Object f1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object f2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both variables are typed UnityEngine.Object, so == uses Unity's overloaded operator
		// rather than plain reference equality. That operator also treats a destroyed object as
		// equal to null.
		bool o = f1 == f2;
		// The comparison result goes back to Lua as a boolean, and the returned 1 counts it.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
