/// <summary>
/// Exposes the game-settings object to Lua scripts by binding its members under the name
/// Com.Garledor.Lib.Game.Setting.GameSetting. Register builds one table of 12 callable entries and
/// one of 22 field accessors and hands both to LuaScriptMgr.RegisterLib. Every callback receives
/// only the Lua state pointer and reads its arguments from fixed stack slots. Field getters and
/// setters find the target object in slot 1, and setters take the new value from slot 3. Lua code
/// cannot construct the object through New and gets it from GetInstance, then calls the instance
/// methods on it.
/// </summary>
public class Com_Garledor_Lib_Game_Setting_GameSettingWrap
{
	public Com_Garledor_Lib_Game_Setting_GameSettingWrap() { }
	/// <summary>
	/// Cached once for the class so GetClassType can push it on every call without evaluating
	/// typeof each time.
	/// </summary>
	static System.Type classType = typeof(Com.Garledor.Lib.Game.Setting.GameSetting);
	/// <summary>
	/// Must run against a live Lua state before any script touches GameSetting, since the callbacks
	/// below are reachable from Lua only through the tables passed to RegisterLib here.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the Lua-visible name with the static callback that serves it. "New" is
		// routed to a callback that only raises an error, and "GetClassType" returns the cached
		// System.Type rather than calling into the object.
		LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("GetInstance", GetInstance),
		new LuaMethod("InitHost", InitHost),
		new LuaMethod("ChangeInitTestIP", ChangeInitTestIP),
		new LuaMethod("ChangeLoginIP", ChangeLoginIP),
		new LuaMethod("GamePresentResult", GamePresentResult),
		new LuaMethod("InitDeviceID", InitDeviceID),
		new LuaMethod("InitUMengKey_Source", InitUMengKey_Source),
		new LuaMethod("GetNextConnectServerInfo", GetNextConnectServerInfo),
		new LuaMethod("getPrimitiveDeviceID", getPrimitiveDeviceID),
		new LuaMethod("InitNativePlatform", InitNativePlatform),
		new LuaMethod("New", _CreateCom_Garledor_Lib_Game_Setting_GameSetting),
		new LuaMethod("GetClassType", GetClassType),
		};
		// Each field gets a getter and a setter; nine of them (DeviceType, the platform flags,
		// IsLangTraditional, UMengkey and Source) pass null as the setter, and this class has no
		// set_ method for them. The other 13 have matching set_ callbacks further down.
		LuaField[] fields = new LuaField[]{
		new LuaField("pageTableCount", get_pageTableCount, set_pageTableCount),
		new LuaField("autoSelect", get_autoSelect, set_autoSelect),
		new LuaField("httpAddress", get_httpAddress, set_httpAddress),
		new LuaField("host", get_host, set_host),
		new LuaField("hostNew", get_hostNew, set_hostNew),
		new LuaField("port", get_port, set_port),
		new LuaField("new_port", get_new_port, set_new_port),
		new LuaField("host5", get_host5, set_host5),
		new LuaField("gamePlayer", get_gamePlayer, set_gamePlayer),
		new LuaField("DeviceType", get_DeviceType, null),
		new LuaField("GameInUUPlatForm_new_verison", get_GameInUUPlatForm_new_verison, null),
		new LuaField("IsLangTraditional", get_IsLangTraditional, null),
		new LuaField("GameIn98PlatForm", get_GameIn98PlatForm, null),
		new LuaField("GameIn98PlatFormCMMM", get_GameIn98PlatFormCMMM, null),
		new LuaField("GameIn98PlatFormEGame", get_GameIn98PlatFormEGame, null),
		new LuaField("GameIn98PlatFormCMGC", get_GameIn98PlatFormCMGC, null),
		new LuaField("KindID", get_KindID, set_KindID),
		new LuaField("RoomNodeStart", get_RoomNodeStart, set_RoomNodeStart),
		new LuaField("UMengkey", get_UMengkey, null),
		new LuaField("Source", get_Source, null),
		new LuaField("DeviceID", get_DeviceID, set_DeviceID),
		new LuaField("DevicePlatform", get_DevicePlatform, set_DevicePlatform),
		};
		
		// The final typeof(object) argument is handed to RegisterLib alongside the member tables,
		// so no other bound type is named here as this type's base.
		LuaScriptMgr.RegisterLib(L, "Com.Garledor.Lib.Game.Setting.GameSetting", typeof(Com.Garledor.Lib.Game.Setting.GameSetting), regs, fields, typeof(object));
	}
	
	/// <summary>
	/// Marks the static method as a callback that native Lua code invokes through a function
	/// pointer, which ahead-of-time compiled builds need in order to keep it callable.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCom_Garledor_Lib_Game_Setting_GameSetting(System.IntPtr L)
	{
		// luaL_error raises a Lua error in the calling script, so a Lua call to GameSetting.New
		// fails with this message instead of returning an object.
		LuaInterface.LuaDLL.luaL_error(L, "Com.Garledor.Lib.Game.Setting.GameSetting class does not have a constructor function");
		// Reports zero results to Lua; this return is only reached if the error above returns
		// normally, which the Lua C API does not do.
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the Type captured in classType, so the result is the same on every call and
		// ignores any arguments.
		LuaScriptMgr.Push(L, classType);
		// One value was pushed, so Lua receives exactly one return value.
		return 1;
	}
	
	/// <summary>
	/// Every getter below repeats this shape: fetch the object from slot 1, raise a Lua error if it
	/// is null, otherwise push the single field value and report one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_pageTableCount(System.IntPtr L)
	{
		// Slot 1 holds the receiver of the indexing expression, for example the object in
		// setting.pageTableCount.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A C# cast of null yields null, so a missing object reaches the check below; a non-null
		// object of another type throws InvalidCastException here instead.
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			// The Lua type of slot 1 only chooses between the two messages that follow.
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			// A plain Lua table in slot 1 produces "unknown member name"; nil or any other type
			// produces the "on a nil value" message, matching what Lua itself prints when indexing
			// nil.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pageTableCount");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pageTableCount on a nil value");
		}
		
		// Reached only with a non-null obj, because luaL_error above does not return normally; the
		// Push overload is picked from the field's compile-time type.
		LuaScriptMgr.Push(L, obj.pageTableCount);
		// Getters always report exactly one pushed value.
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_autoSelect(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name autoSelect");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index autoSelect on a nil value");
		}
		
		// autoSelect is assigned from GetBoolean in its setter, so this pushes a boolean.
		LuaScriptMgr.Push(L, obj.autoSelect);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_httpAddress(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name httpAddress");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index httpAddress on a nil value");
		}
		
		// httpAddress is pushed through the same Push call whatever string it currently holds; the
		// setter writes it from GetString.
		LuaScriptMgr.Push(L, obj.httpAddress);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_host(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name host");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index host on a nil value");
		}
		
		// host and hostNew are separate fields with separate getters and setters, so changing one
		// from Lua leaves the other untouched.
		LuaScriptMgr.Push(L, obj.host);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_hostNew(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hostNew");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hostNew on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.hostNew);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_port(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name port");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index port on a nil value");
		}
		
		// port and new_port are also independent fields; each setter truncates its incoming Lua
		// number to int, so this pushes back that truncated value.
		LuaScriptMgr.Push(L, obj.port);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_new_port(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name new_port");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index new_port on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.new_port);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_host5(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name host5");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index host5 on a nil value");
		}
		
		// host5 is written by its own setter and read here independently of host and hostNew.
		LuaScriptMgr.Push(L, obj.host5);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gamePlayer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gamePlayer");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gamePlayer on a nil value");
		}
		
		// gamePlayer is stored as an int by set_gamePlayer, so a Lua script reads back the
		// truncated number it assigned.
		LuaScriptMgr.Push(L, obj.gamePlayer);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DeviceType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DeviceType");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DeviceType on a nil value");
		}
		
		// DeviceType has no setter registered, so this getter is its only Lua entry point.
		LuaScriptMgr.Push(L, obj.DeviceType);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GameInUUPlatForm_new_verison(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GameInUUPlatForm_new_verison");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GameInUUPlatForm_new_verison on a nil value");
		}
		
		// The read-only flag is pushed as is; its spelling "verison" must match the name
		// registered in Register, since Lua looks members up by that exact string.
		LuaScriptMgr.Push(L, obj.GameInUUPlatForm_new_verison);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsLangTraditional(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name IsLangTraditional");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsLangTraditional on a nil value");
		}
		
		// IsLangTraditional is registered read-only, so scripts can test it but not change it
		// through this binding.
		LuaScriptMgr.Push(L, obj.IsLangTraditional);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GameIn98PlatForm(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GameIn98PlatForm");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GameIn98PlatForm on a nil value");
		}
		
		// The first of four separate read-only platform flags; each has its own getter and no
		// setter.
		LuaScriptMgr.Push(L, obj.GameIn98PlatForm);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GameIn98PlatFormCMMM(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GameIn98PlatFormCMMM");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GameIn98PlatFormCMMM on a nil value");
		}
		
		// Same read-only pattern as GameIn98PlatForm, reading the CMMM variant.
		LuaScriptMgr.Push(L, obj.GameIn98PlatFormCMMM);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GameIn98PlatFormEGame(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GameIn98PlatFormEGame");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GameIn98PlatFormEGame on a nil value");
		}
		
		// Same read-only pattern, reading the EGame variant.
		LuaScriptMgr.Push(L, obj.GameIn98PlatFormEGame);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GameIn98PlatFormCMGC(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GameIn98PlatFormCMGC");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GameIn98PlatFormCMGC on a nil value");
		}
		
		// Same read-only pattern, reading the CMGC variant.
		LuaScriptMgr.Push(L, obj.GameIn98PlatFormCMGC);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_KindID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name KindID");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index KindID on a nil value");
		}
		
		// KindID is writable from Lua through set_KindID, which truncates the assigned number to
		// int.
		LuaScriptMgr.Push(L, obj.KindID);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RoomNodeStart(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RoomNodeStart");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RoomNodeStart on a nil value");
		}
		
		// RoomNodeStart is writable through set_RoomNodeStart, which uses the same int truncation.
		LuaScriptMgr.Push(L, obj.RoomNodeStart);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UMengkey(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name UMengkey");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index UMengkey on a nil value");
		}
		
		// UMengkey is read-only here; InitUMengKey_Source is the exposed method that shares its
		// name, and this binding offers no setter for the field.
		LuaScriptMgr.Push(L, obj.UMengkey);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Source(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Source");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Source on a nil value");
		}
		
		// Source is likewise read-only from Lua and shares its name with InitUMengKey_Source.
		LuaScriptMgr.Push(L, obj.Source);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DeviceID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DeviceID");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DeviceID on a nil value");
		}
		
		// DeviceID is writable from Lua via set_DeviceID and is also touched by name by
		// InitDeviceID, so what a script reads here depends on which of those ran last.
		LuaScriptMgr.Push(L, obj.DeviceID);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DevicePlatform(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DevicePlatform");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DevicePlatform on a nil value");
		}
		
		// DevicePlatform is pushed as the enum value; its setter requires an object of type
		// PlatformType in slot 3.
		LuaScriptMgr.Push(L, obj.DevicePlatform);
		return 1;
	}
	
	/// <summary>
	/// Setters run with slot 1 as the object, slot 2 as the field name and slot 3 as the value
	/// being assigned, as in setting.pageTableCount = 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_pageTableCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name pageTableCount");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pageTableCount on a nil value");
		}
		
		// Lua numbers arrive as doubles and the C# cast truncates toward zero: assigning 7.9
		// stores 7, and -2.5 stores -2.
		obj.pageTableCount = (int)LuaScriptMgr.GetNumber(L, 3);
		// Zero results, since an assignment returns nothing to Lua.
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_autoSelect(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name autoSelect");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index autoSelect on a nil value");
		}
		
		// The value in slot 3 is converted by GetBoolean before it is stored.
		obj.autoSelect = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_httpAddress(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name httpAddress");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index httpAddress on a nil value");
		}
		
		// The value in slot 3 is read with GetString and stored directly into the field.
		obj.httpAddress = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_host(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name host");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index host on a nil value");
		}
		
		// host takes the string from slot 3 the same way as httpAddress.
		obj.host = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_hostNew(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hostNew");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hostNew on a nil value");
		}
		
		// hostNew is set independently of host.
		obj.hostNew = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_port(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name port");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index port on a nil value");
		}
		
		// A Lua port of 8080.7 is stored as 8080 by the truncating cast.
		obj.port = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_new_port(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name new_port");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index new_port on a nil value");
		}
		
		// new_port uses the same truncation as port, so 443.2 becomes 443.
		obj.new_port = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_host5(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name host5");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index host5 on a nil value");
		}
		
		// host5 takes a string from slot 3 like the other host fields.
		obj.host5 = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_gamePlayer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gamePlayer");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gamePlayer on a nil value");
		}
		
		// gamePlayer is truncated to int like the other numeric fields.
		obj.gamePlayer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_KindID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name KindID");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index KindID on a nil value");
		}
		
		// KindID truncates the incoming number, so 3.99 becomes 3.
		obj.KindID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RoomNodeStart(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RoomNodeStart");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RoomNodeStart on a nil value");
		}
		
		// RoomNodeStart truncates the incoming number toward zero.
		obj.RoomNodeStart = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_DeviceID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DeviceID");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DeviceID on a nil value");
		}
		
		// The string in slot 3 replaces DeviceID directly, independent of InitDeviceID.
		obj.DeviceID = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_DevicePlatform(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)o;
		
		if (obj == null)
		{
			var types= LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DevicePlatform");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DevicePlatform on a nil value");
		}
		
		// GetNetObject fetches slot 3 as a PlatformType object; the boxed enum is unboxed to its
		// underlying int and cast back to PlatformType before assignment.
		obj.DevicePlatform = (Com.Garledor.Lib.Game.Setting.PlatformType)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(Com.Garledor.Lib.Game.Setting.PlatformType));
		return 0;
	}
	
	/// <summary>
	/// Static entry point: Lua calls GameSetting.GetInstance() with no arguments and receives the
	/// object that the field accessors and instance methods operate on.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(System.IntPtr L)
	{
		// Zero arguments are required because this is called with dot syntax and takes no
		// receiver.
		LuaScriptMgr.CheckArgsCount(L, 0);
		Com.Garledor.Lib.Game.Setting.GameSetting o = Com.Garledor.Lib.Game.Setting.GameSetting.GetInstance();
		// PushObject hands the C# object reference to Lua so later calls can find it again in slot
		// 1.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitHost(System.IntPtr L)
	{
		// The count of 1 is the receiver alone, matching a colon call such as setting:InitHost().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf reads slot 1 as the receiver, checked against the type name string
		// passed here.
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)LuaScriptMgr.GetNetObjectSelf(L, 1, "Com.Garledor.Lib.Game.Setting.GameSetting");
		obj.InitHost();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeInitTestIP(System.IntPtr L)
	{
		// Two slots: the receiver plus one string argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)LuaScriptMgr.GetNetObjectSelf(L, 1, "Com.Garledor.Lib.Game.Setting.GameSetting");
		// The string comes from slot 2 because slot 1 holds the receiver.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ChangeInitTestIP(arg0);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeLoginIP(System.IntPtr L)
	{
		// Three slots: receiver, a string in slot 2 and a number in slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)LuaScriptMgr.GetNetObjectSelf(L, 1, "Com.Garledor.Lib.Game.Setting.GameSetting");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The number is truncated to int before the call, so 9001.6 is passed as 9001.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.ChangeLoginIP(arg0, arg1);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GamePresentResult(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)LuaScriptMgr.GetNetObjectSelf(L, 1, "Com.Garledor.Lib.Game.Setting.GameSetting");
		// The bool result is pushed back, giving the Lua caller one return value.
		bool o = obj.GamePresentResult();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitDeviceID(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)LuaScriptMgr.GetNetObjectSelf(L, 1, "Com.Garledor.Lib.Game.Setting.GameSetting");
		obj.InitDeviceID();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitUMengKey_Source(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)LuaScriptMgr.GetNetObjectSelf(L, 1, "Com.Garledor.Lib.Game.Setting.GameSetting");
		obj.InitUMengKey_Source();
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetNextConnectServerInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)LuaScriptMgr.GetNetObjectSelf(L, 1, "Com.Garledor.Lib.Game.Setting.GameSetting");
		// The returned ServerInfo is pushed as an object reference through PushObject, so Lua can
		// read its members through its own binding.
		Com.Garledor.Lib.Game.ServerInfo o = obj.GetNextConnectServerInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int getPrimitiveDeviceID(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)LuaScriptMgr.GetNetObjectSelf(L, 1, "Com.Garledor.Lib.Game.Setting.GameSetting");
		// The string result is pushed with Push and returned as one Lua value.
		string o = obj.getPrimitiveDeviceID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitNativePlatform(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Com.Garledor.Lib.Game.Setting.GameSetting obj = (Com.Garledor.Lib.Game.Setting.GameSetting)LuaScriptMgr.GetNetObjectSelf(L, 1, "Com.Garledor.Lib.Game.Setting.GameSetting");
		// Takes only the receiver and pushes nothing, so the Lua call returns no values.
		obj.InitNativePlatform();
		return 0;
	}
}
