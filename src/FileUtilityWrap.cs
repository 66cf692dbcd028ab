/// <summary>
/// Exposes the static file helpers of FileUtility to Lua. Register builds a table of Lua-callable
/// functions and hands it to LuaScriptMgr.RegisterLib under the name "FileUtility". Each callback
/// reads its arguments from the Lua stack by position, calls the matching C# method, and returns
/// the number of values it pushed back to Lua.
/// </summary>
public class FileUtilityWrap
{
	public FileUtilityWrap() {}
	private static System.Type classType = typeof(FileUtility);
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IOCreateDirectory",     new LuaInterface.LuaCSFunction(IOCreateDirectory)),
			new LuaMethod("IOWriteFileText",     new LuaInterface.LuaCSFunction(IOWriteFileText)),
			new LuaMethod("IOWriteFileBytes",     new LuaInterface.LuaCSFunction(IOWriteFileBytes)),
			new LuaMethod("New",           new LuaInterface.LuaCSFunction(_CreateFileUtility)),
			new LuaMethod("GetClassType",     new LuaInterface.LuaCSFunction(GetClassType)),
		};
		// FileUtility exposes no members to Lua, so the field table stays empty.
		LuaField[] fields = new LuaField[]
		{

		};

		LuaScriptMgr.RegisterLib(L, "FileUtility", typeof(FileUtility), regs, fields, typeof(object));
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFileUtility(System.IntPtr L)
	{			
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds an object; FileUtility.New(x) with any argument at
		// all falls through to the Lua error.
		if (count == 0)
		{
			var obj = new FileUtility();
			LuaScriptMgr.PushObject(L,obj);
			return 1;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: FileUtility.New");
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type as the single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IOCreateDirectory(System.IntPtr L)
	{		
		// Exactly one argument, the directory path, must be on the stack before slot 1 is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		FileUtility.IOCreateDirectory(arg0);
		// The helper pushes nothing, so zero results are reported to Lua.
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IOWriteFileText(System.IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		FileUtility.IOWriteFileText(arg0,arg1);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IOWriteFileBytes(System.IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument is read as a byte array rather than a string, so binary content
		// reaches the file.
		byte[] arg1 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		FileUtility.IOWriteFileBytes(arg0,arg1);
		return 0;
	}
}
