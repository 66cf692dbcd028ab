/*
 * Forwards Lua calls to HallProtocol methods that cover connecting, closing, sending and receiving
 * messages, and token registration or login. Scripts first call GetInstance with dot syntax and
 * then call the other methods with colon syntax, which places that instance in slot 1.
 * HallProtocol is a plain .NET object rather than a Unity object, so receivers are fetched with
 * GetNetObjectSelf and the registered base type is object. sendMessageToHall and didReceiveMessage
 * each choose an overload by argument count alone, without checking types. IsLoginHallSuccess is
 * exposed as a read-only property.
 */
using System;
using LuaInterface;

public class com_garledor_net_HallProtocolWrap
{
	public com_garledor_net_HallProtocolWrap()
	{
	}
	private static Type classType = typeof(com.garledor.net.HallProtocol);

	public static void Register(IntPtr L)
	{
        LuaMethod[] regs =new LuaMethod[] {
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("connectHallServer", connectHallServer),
			new LuaMethod("hallConnectSuccess", hallConnectSuccess),
			new LuaMethod("CloseHallConnect", CloseHallConnect),
			new LuaMethod("OnSocketConnectTimout", OnSocketConnectTimout),
			new LuaMethod("hallDidLoseConnect", hallDidLoseConnect),
			new LuaMethod("sendMessageToHall", sendMessageToHall),
			new LuaMethod("didReceiveMessage", didReceiveMessage),
			new LuaMethod("sendRegisterLoginByTokenIDAccount", sendRegisterLoginByTokenIDAccount),
			new LuaMethod("registerOrLoginWithtByTokenID", registerOrLoginWithtByTokenID),
			new LuaMethod("TestCallFromLuaMethod", TestCallFromLuaMethod),
			new LuaMethod("New", _Createcom_garledor_net_HallProtocol),
			new LuaMethod("GetClassType", GetClassType),
		};

        // The getter is paired with a null setter, so Lua can read IsLoginHallSuccess but this
        // entry offers no assignment.
        LuaField[] fields =new LuaField[] {
			new LuaField("IsLoginHallSuccess", get_IsLoginHallSuccess, null),
		};

		// The class is registered under its full dotted name, with object as its base type.
		LuaScriptMgr.RegisterLib(L, "com.garledor.net.HallProtocol", typeof(com.garledor.net.HallProtocol), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createcom_garledor_net_HallProtocol(IntPtr L)
	{
		// Lua cannot construct HallProtocol and must obtain an instance through GetInstance.
		LuaDLL.luaL_error(L, "com.garledor.net.HallProtocol class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsLoginHallSuccess(IntPtr L)
	{
		// A null receiver raises a Lua error. A table in slot 1 is reported as an unknown member;
		// any other value is reported as indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)o;

		if(obj==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
		    
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLoginHallSuccess");
			}
			else
			{
			    LuaDLL.luaL_error(L, "attempt to index IsLoginHallSuccess on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsLoginHallSuccess);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		// Zero arguments are expected because the call is HallProtocol.GetInstance(), with no
		// receiver on the stack.
		LuaScriptMgr.CheckArgsCount(L, 0);
		com.garledor.net.HallProtocol o = com.garledor.net.HallProtocol.GetInstance();
		// The instance is pushed to Lua so that later colon calls can use it as their receiver.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int connectHallServer(IntPtr L)
	{
		// Only the receiver is expected. The method returns nothing, so the callback reports 0
		// results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
		obj.connectHallServer();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int hallConnectSuccess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
		obj.hallConnectSuccess();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseHallConnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
		obj.CloseHallConnect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSocketConnectTimout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
		obj.OnSocketConnectTimout();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int hallDidLoseConnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
		obj.hallDidLoseConnect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sendMessageToHall(IntPtr L)
	{
		// The overload is chosen from the slot count alone, and the count includes the receiver.
		int count = LuaDLL.lua_gettop(L);

		// Three slots mean the receiver, a number truncated to int and a string buffer, as in
		// proto:sendMessageToHall(5, buf).
		if (count == 3)
		{
			com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			LuaStringBuffer arg1 = LuaScriptMgr.GetStringBuffer(L, 3);
			obj.sendMessageToHall(arg0, arg1);
			return 0;
		}
		else if (count == 4)
		{
			com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			LuaStringBuffer arg2 = LuaScriptMgr.GetStringBuffer(L, 4);
			obj.sendMessageToHall(arg0, arg1, arg2);
			return 0;
		}

		// Any other argument count raises a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: com.garledor.net.HallProtocol.sendMessageToHall");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int didReceiveMessage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Five slots select the int overload: two ints, a byte array built from the Lua numbers in
		// slot 4, and a trailing int.
		if (count == 5)
		{
			com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			byte[] arg2 = LuaScriptMgr.GetArrayNumber<byte>(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			bool o = obj.didReceiveMessage(arg0, arg1, arg2, arg3);
			// The bool returned by the C# method is pushed back as the single Lua result.
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 6)
		{
			com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
			// Six slots select the uint overload, with three uint values placed before the byte
			// array in slot 5.
			uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			uint arg2 = (uint)LuaScriptMgr.GetNumber(L, 4);
			byte[] arg3 = LuaScriptMgr.GetArrayNumber<byte>(L, 5);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
			bool o = obj.didReceiveMessage(arg0, arg1, arg2, arg3, arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Any other argument count raises a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: com.garledor.net.HallProtocol.didReceiveMessage");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sendRegisterLoginByTokenIDAccount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
		// The Lua number is narrowed to short for the first parameter.
		short arg0 = (short)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.sendRegisterLoginByTokenIDAccount(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int registerOrLoginWithtByTokenID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
		// The token data arrives as a LuaStringBuffer rather than as a plain string.
		LuaStringBuffer arg0 = LuaScriptMgr.GetStringBuffer(L, 2);
		obj.registerOrLoginWithtByTokenID(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestCallFromLuaMethod(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.garledor.net.HallProtocol obj = (com.garledor.net.HallProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.HallProtocol");
		// The Lua number is truncated to int, so 3.7 is passed as 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.TestCallFromLuaMethod(arg0);
		return 0;
	}
}
