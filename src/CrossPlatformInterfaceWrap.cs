/// <summary>
/// Exposes CrossPlatformInterface to Lua with a constructor, a class-type query and two read-only
/// fields. New builds an instance only when it is called with no arguments. CrossPlatFormInstance
/// is read from the object at stack index 1, while Instance is read statically and needs no object
/// on the stack.
/// </summary>
public class CrossPlatformInterfaceWrap
{
	public CrossPlatformInterfaceWrap()
	{
	}
	private static System.Type classType = typeof(CrossPlatformInterface);
	public static void Register(System.IntPtr L) {
		LuaMethod[] functionsArray = new LuaMethod[]{
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateCrossPlatformInterface)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};
		
		LuaField[] fieldsArray = new LuaField[]{
		new LuaField("CrossPlatFormInstance", new LuaInterface.LuaCSFunction(get_CrossPlatFormInstance), null),
		new LuaField("Instance", new LuaInterface.LuaCSFunction(get_Instance), null),
		};
		// Both fields register a null setter, so neither can be assigned from Lua; the base type
		// is object.
		LuaScriptMgr.RegisterLib(L, "CrossPlatformInterface", typeof(CrossPlatformInterface), functionsArray, fieldsArray, typeof(object));
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCrossPlatformInterface(System.IntPtr L) {
		// lua_gettop returns the number of arguments on the stack; only zero matches the
		// parameterless constructor.
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		
		if (count == 0)
		{
			CrossPlatformInterface obj = new CrossPlatformInterface();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument, for example New(1), reaches this branch and raises a Lua error.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CrossPlatformInterface.New");
		}
		
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CrossPlatFormInstance(System.IntPtr L)
	{
		// The object at stack index 1 owns the instance field; a null result leads to the table or
		// nil error message below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CrossPlatformInterface obj = (CrossPlatformInterface)o;
		if(obj == null){
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name CrossPlatFormInstance");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CrossPlatFormInstance on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.CrossPlatFormInstance);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		// Instance is static, so nothing is read from the stack before it is pushed.
		LuaScriptMgr.PushObject(L, CrossPlatformInterface.Instance);
		return 1;
	}
}
