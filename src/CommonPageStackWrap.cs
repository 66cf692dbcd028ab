/*
 * Exposes CommonPageStack to Lua scripts. Register gathers Lua-callable methods and property
 * accessors and passes them to LuaScriptMgr.RegisterLib under the name "CommonPageStack", with
 * BasePage given as the parent type. Each callback reads its arguments from the Lua stack at L,
 * pushes any result, and returns how many values it pushed. Instance accessors and
 * GetCurrentPageLevel expect the object at stack index 1, while the Obj and Instance getters read
 * no arguments.
 */
using LuaInterface;

public class CommonPageStackWrap
{
	/// <summary>
	/// Cached once so GetClassType can push the Type without calling typeof each time.
	/// </summary>
	private static System.Type classType = typeof(CommonPageStack);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetCurrentPageLevel", GetCurrentPageLevel),
			new LuaMethod("New", _CreateCommonPageStack),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua name with a getter and a setter. A null setter, as for Obj and
		// Instance, leaves that name with no write callback.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("LKPY_Head_UIAtlas", get_LKPY_Head_UIAtlas, set_LKPY_Head_UIAtlas),
			new LuaField("LKPY_Head_Texture", get_LKPY_Head_Texture, set_LKPY_Head_Texture),
			new LuaField("Obj", get_Obj, null),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "CommonPageStack", typeof(CommonPageStack), methods, fields, typeof(BasePage));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCommonPageStack(System.IntPtr L)
	{
		// Calling New from Lua raises a Lua error, so scripts cannot construct instances and must
		// use Obj or Instance.
		LuaDLL.luaL_error(L, "CommonPageStack class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LKPY_Head_UIAtlas(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CommonPageStack self = (CommonPageStack)obj;
		// When index 1 does not yield the object, the message depends on the Lua type there. A
		// table is reported as lacking the member, and anything else is reported as indexing nil.
		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LKPY_Head_UIAtlas");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LKPY_Head_UIAtlas on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.LKPY_Head_UIAtlas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LKPY_Head_Texture(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CommonPageStack self = (CommonPageStack)obj;
		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LKPY_Head_Texture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LKPY_Head_Texture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.LKPY_Head_Texture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Obj(System.IntPtr L)
	{
		// Obj is static, so this getter ignores the stack and pushes the class-level value.
		LuaScriptMgr.Push(L, CommonPageStack.Obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, CommonPageStack.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LKPY_Head_UIAtlas(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CommonPageStack self = (CommonPageStack)obj;
		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LKPY_Head_UIAtlas");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LKPY_Head_UIAtlas on a nil value");
			}
		}

		// In a field assignment, index 1 holds the object, index 2 the member name and index 3 the
		// new value, so the value is read from index 3.
		self.LKPY_Head_UIAtlas = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LKPY_Head_Texture(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CommonPageStack self = (CommonPageStack)obj;
		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LKPY_Head_Texture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LKPY_Head_Texture on a nil value");
			}
		}

		self.LKPY_Head_Texture = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Texture2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentPageLevel(System.IntPtr L)
	{
		// Exactly one argument, the object itself, is accepted, as in the call
		// obj:GetCurrentPageLevel().
		LuaScriptMgr.CheckArgsCount(L, 1);
		CommonPageStack obj = (CommonPageStack)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CommonPageStack");
		GamePageLevel o = obj.GetCurrentPageLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The as casts turn any non-Unity argument into null, so two such arguments compare equal.
		// Otherwise the result comes from UnityEngine.Object's == operator.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
