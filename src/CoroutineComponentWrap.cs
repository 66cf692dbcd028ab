/// <summary>
/// Exposes CoroutineComponent to Lua through the LuaScriptMgr binding layer. Register builds one
/// table of callable methods and one of property accessors, and hands both to RegisterLib under the
/// name "CoroutineComponent". Each callback follows the Lua C-function convention: it reads its
/// arguments from the Lua stack and returns how many results it pushed. The property getters and
/// setters resolve the target object from stack index 1 and report a Lua error when it resolves to
/// null. The four method wrappers first check the argument count, then resolve self through
/// GetUnityObjectSelf and forward the call to the component.
/// </summary>
public class CoroutineComponentWrap
{
	public CoroutineComponentWrap()
	{
	}
	/// <summary>
	/// Cached Type that GetClassType pushes, so every call hands Lua the same Type object without
	/// evaluating typeof again.
	/// </summary>
	private static System.Type classType = typeof(CoroutineComponent);
	public static void Register(System.IntPtr L) {
		// These names are what Lua scripts call; "New" and "__eq" go to the creation-error stub
		// and the Unity equality check, not to component members.
		LuaMethod[] functionsArray = new LuaMethod[]{
		new LuaMethod("PushLuaFunctionCallRunInDelay", new LuaInterface.LuaCSFunction(PushLuaFunctionCallRunInDelay)),
		new LuaMethod("PushLuaFunctionRunInDelay", new LuaInterface.LuaCSFunction(PushLuaFunctionRunInDelay)),
		new LuaMethod("PopLuaFunctionCallRunInDelay", new LuaInterface.LuaCSFunction(PopLuaFunctionCallRunInDelay)),
		new LuaMethod("PopAllLuaFunctionRunInDelay", new LuaInterface.LuaCSFunction(PopAllLuaFunctionRunInDelay)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateCoroutineComponent)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};
		
		// Each field pairs a getter with a setter, so callfunc, param and delayed can all be read
		// and written from Lua.
		LuaField[] fieldsArray = new LuaField[]{
		new LuaField("callfunc", new LuaInterface.LuaCSFunction(get_callfunc), new LuaInterface.LuaCSFunction(set_callfunc)),
		new LuaField("param", new LuaInterface.LuaCSFunction(get_param), new LuaInterface.LuaCSFunction(set_param)),
		new LuaField("delayed", new LuaInterface.LuaCSFunction(get_delayed), new LuaInterface.LuaCSFunction(set_delayed)),
		};
		// MonoBehaviour is passed as the base type, so the registration places CoroutineComponent
		// under the MonoBehaviour binding.
		LuaScriptMgr.RegisterLib(L, "CoroutineComponent", typeof(CoroutineComponent), functionsArray, fieldsArray, typeof(UnityEngine.MonoBehaviour));
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCoroutineComponent(System.IntPtr L) {
		// Lua cannot construct this component through New; calling it raises a Lua error instead
		// of producing an instance.
		LuaInterface.LuaDLL.luaL_error(L, "CoroutineComponent class does not have a constructor function");
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_callfunc(System.IntPtr L)
	{
		// Index 1 holds the object the field is read from; a missing object gives null here, while
		// a value of another type makes the cast throw.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CoroutineComponent obj = (CoroutineComponent)o;
		// The error text depends on the Lua type at index 1: a table means the member name was not
		// found on a Lua table, and anything else is reported as indexing nil.
		if(obj == null){
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name callfunc");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index callfunc on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.callfunc);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_param(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CoroutineComponent obj = (CoroutineComponent)o;
		if(obj == null){
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.param);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_delayed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CoroutineComponent obj = (CoroutineComponent)o;
		if(obj == null){
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name delayed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index delayed on a nil value");
			}
		}
		// delayed is a float and reaches Lua as a number.
		LuaScriptMgr.Push(L, obj.delayed);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_callfunc(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CoroutineComponent obj = (CoroutineComponent)o;
		if(obj == null){
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name callfunc");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index callfunc on a nil value");
			}
		}
		// Setters take the assigned value from stack index 3 and leave index 2 unread; callfunc
		// expects a Lua function there.
		obj.callfunc = LuaScriptMgr.GetLuaFunction(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_param(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CoroutineComponent obj = (CoroutineComponent)o;
		if(obj == null){
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name param");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index param on a nil value");
			}
		}
		// param expects a Lua table at stack index 3.
		obj.param = LuaScriptMgr.GetLuaTable(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_delayed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CoroutineComponent obj = (CoroutineComponent)o;
		if(obj == null){
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name delayed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index delayed on a nil value");
			}
		}
		// Lua numbers arrive as double and are narrowed to float, so 0.1 is stored as the nearest
		// float value.
		obj.delayed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	//包装类不支持重载函数
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PushLuaFunctionCallRunInDelay(System.IntPtr L)
	{
		// Four arguments are required: the component itself, the Lua function, its parameter table
		// and the delay.
		LuaScriptMgr.CheckArgsCount(L, 4);
		// Slot 1 is the component the method was called on; GetUnityObjectSelf resolves it using
		// the type name given here.
		CoroutineComponent obj = (CoroutineComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoroutineComponent");
		LuaInterface.LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		LuaInterface.LuaTable arg1 = LuaScriptMgr.GetLuaTable(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.PushLuaFunctionCallRunInDelay(arg0,arg1,arg2);
		return 0;
	}
	
	//包装类不支持重载函数
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PushLuaFunctionRunInDelay(System.IntPtr L)
	{
		// Three arguments: the component, the function and the delay, with no parameter table.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CoroutineComponent obj = (CoroutineComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoroutineComponent");
		LuaInterface.LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.PushLuaFunctionRunInDelay(arg0,arg1);
		return 0;
	}
	
	//包装类不支持重载函数
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PopLuaFunctionCallRunInDelay(System.IntPtr L)
	{
		// Only self is expected; this call takes no further arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CoroutineComponent obj = (CoroutineComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoroutineComponent");
		obj.PopLuaFunctionCallRunInDelay();
		return 0;
	}
	
	//包装类不支持重载函数
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PopAllLuaFunctionRunInDelay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CoroutineComponent obj = (CoroutineComponent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoroutineComponent");
		obj.PopAllLuaFunctionRunInDelay();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through the as cast, so two such
		// values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's equality operator, so the comparison follows Unity's rules for
		// objects, including destroyed ones, rather than plain reference equality.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
