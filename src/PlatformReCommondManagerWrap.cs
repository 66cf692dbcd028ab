/// <summary>
/// Binds PlatformReCommondManager to Lua. Register builds a table that maps names to callbacks and
/// hands it to LuaScriptMgr. Each callback reads its arguments off the Lua stack, calls the manager
/// and pushes any result back. Instance callbacks expect the manager as the first Lua argument, so
/// scripts fetch it with GetInstance and then use colon syntax. Register must run on a Lua state
/// before scripts use the PlatformReCommondManager table.
/// </summary>
public class PlatformReCommondManagerWrap
{
	public PlatformReCommondManagerWrap()
    {
	}
    
	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static System.Type classType = typeof(PlatformReCommondManager);

	public static void Register(System.IntPtr L)
	{
		// Each entry maps a Lua-visible name to a static callback, and scripts call it by that
		// name. __eq is the metamethod Lua consults for == between two of these objects.
		LuaMethod[] regs = new LuaMethod[]
		{
		new LuaMethod("GetInstance", new LuaInterface.LuaCSFunction(GetInstance)),
		new LuaMethod("AchiveReCommondCount", new LuaInterface.LuaCSFunction(AchiveReCommondCount)),
		new LuaMethod("AchiveReCommondIconFilePath", new LuaInterface.LuaCSFunction(AchiveReCommondIconFilePath)),
		new LuaMethod("AchiveReCommondAppName", new LuaInterface.LuaCSFunction(AchiveReCommondAppName)),
		new LuaMethod("RecommondDoPlatFormAction", new LuaInterface.LuaCSFunction(RecommondDoPlatFormAction)),
		new LuaMethod("StartParsePlatformReCommondJson", new LuaInterface.LuaCSFunction(StartParsePlatformReCommondJson)),
		new LuaMethod("ParsePlatformReCommondJson", new LuaInterface.LuaCSFunction(ParsePlatformReCommondJson)),
		new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreatePlatformReCommondManager)),
		new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};

		// No properties or fields are exposed, so this array stays empty.
		LuaField[] fields = new LuaField[]
		{
		};

		// Passing MonoBehaviour as the base type links this table to that type's binding, so
		// members not listed here resolve through it.
		LuaScriptMgr.RegisterLib(L, "PlatformReCommondManager", typeof(PlatformReCommondManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}


	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreatePlatformReCommondManager(System.IntPtr L)
	{
		// New always raises a Lua error, so scripts must obtain the manager through GetInstance.
		LuaInterface.LuaDLL.luaL_error(L, "PlatformReCommondManager class does not have a constructor function");
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetInstance(System.IntPtr L)
	{
		// Zero arguments means scripts call this with a dot, not a colon; the count check raises a
		// Lua error on any mismatch.
		LuaScriptMgr.CheckArgsCount(L, 0);
		PlatformReCommondManager obj = PlatformReCommondManager.GetInstance();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AchiveReCommondCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Argument 1 is the manager itself, passed by colon syntax such as
		// mgr:AchiveReCommondCount(); returning 1 tells Lua that one result was pushed.
		PlatformReCommondManager obj = (PlatformReCommondManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlatformReCommondManager");
		int o = obj.AchiveReCommondCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AchiveReCommondIconFilePath(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlatformReCommondManager obj = (PlatformReCommondManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlatformReCommondManager");
		// Lua numbers arrive as doubles and the cast truncates toward zero, so 2.9 becomes index
		// 2; the index is passed on unchanged, with no shift between Lua and C# numbering.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.AchiveReCommondIconFilePath(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AchiveReCommondAppName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlatformReCommondManager obj = (PlatformReCommondManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlatformReCommondManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.AchiveReCommondAppName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RecommondDoPlatFormAction(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlatformReCommondManager obj = (PlatformReCommondManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlatformReCommondManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RecommondDoPlatFormAction(arg0);
		// Returning 0 tells Lua this call yields no values.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartParsePlatformReCommondJson(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PlatformReCommondManager obj = (PlatformReCommondManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlatformReCommondManager");
		obj.StartParsePlatformReCommondJson();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ParsePlatformReCommondJson(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PlatformReCommondManager obj = (PlatformReCommondManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlatformReCommondManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ParsePlatformReCommondJson(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a Unity object into null, and Unity's overloaded
		// == then compares the two.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
