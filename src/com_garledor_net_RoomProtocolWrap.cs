/*
 * Exposes the RoomProtocol class to Lua scripts through LuaInterface. Register builds a table of
 * named C# callbacks and hands it to LuaScriptMgr.RegisterLib under the dotted class name. Each
 * callback reads its arguments off the Lua stack, where slot 1 holds the RoomProtocol object for
 * instance methods. It then calls the matching method, pushes any result, and returns how many
 * values it pushed. Lua gets the object from GetInstance, because New only raises an error. No
 * fields are registered, and all connection state lives in the RoomProtocol object rather than in
 * this wrapper.
 */
using System;
using LuaInterface;

public class com_garledor_net_RoomProtocolWrap
{
	public com_garledor_net_RoomProtocolWrap()
	{
	}

	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua.
	/// </summary>
	private static System.Type classType = typeof(com.garledor.net.RoomProtocol);



	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name Lua sees with the static callback that runs. A method only
		// becomes reachable from Lua once it is listed here, and the "New" entry is routed to the
		// error stub.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("DestoryInstanceResource", DestoryInstanceResource),
			new LuaMethod("CloseRoomConnect", CloseRoomConnect),
			new LuaMethod("ConnectToRoom", ConnectToRoom),
			new LuaMethod("RoomConnectSuccess", RoomConnectSuccess),
			new LuaMethod("OnRoomSocketConnectTimout", OnRoomSocketConnectTimout),
			new LuaMethod("RoomDidLoseConnect", RoomDidLoseConnect),
			new LuaMethod("turnOffCheckHeart", turnOffCheckHeart),
			new LuaMethod("turnOnCheckHeartForOnApplicationPause", turnOnCheckHeartForOnApplicationPause),
			new LuaMethod("RecvLastDataOverTwenty", RecvLastDataOverTwenty),
			new LuaMethod("RecvLastHeartDate", RecvLastHeartDate),
			new LuaMethod("ForceReconnect", ForceReconnect),
			new LuaMethod("DidReceiveMessage", DidReceiveMessage),
			new LuaMethod("sendMessageToRoom", sendMessageToRoom),
			new LuaMethod("New", _Createcom_garledor_net_RoomProtocol),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The field array is empty, so Lua sees no properties or fields of RoomProtocol, only the
		// methods above.
		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "com.garledor.net.RoomProtocol", typeof(com.garledor.net.RoomProtocol), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _Createcom_garledor_net_RoomProtocol(IntPtr L)
	{
		// Calling New from Lua always ends in this Lua error instead of producing an object.
		LuaDLL.luaL_error(L, "com.garledor.net.RoomProtocol class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// Returns 1 because exactly one value, the Type, was pushed.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		// Zero arguments means Lua must call GetInstance with dot syntax. A colon call would pass
		// an extra self argument and fail this check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		com.garledor.net.RoomProtocol obj = com.garledor.net.RoomProtocol.GetInstance();
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DestoryInstanceResource(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf reads slot 1 as the RoomProtocol object, so instance methods must be
		// called with colon syntax. A count of 1 here means self and nothing else.
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		obj.DestoryInstanceResource();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CloseRoomConnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		obj.CloseRoomConnect();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ConnectToRoom(IntPtr L)
	{
		// Three slots are expected: self, a string and a number. GetNumber yields a Lua double,
		// and the int cast drops any fraction toward zero, so 8080.7 becomes 8080.
		LuaScriptMgr.CheckArgsCount(L, 3);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.ConnectToRoom(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RoomConnectSuccess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		obj.RoomConnectSuccess();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnRoomSocketConnectTimout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		obj.OnRoomSocketConnectTimout();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RoomDidLoseConnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		obj.RoomDidLoseConnect();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int turnOffCheckHeart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		obj.turnOffCheckHeart();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int turnOnCheckHeartForOnApplicationPause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		obj.turnOnCheckHeartForOnApplicationPause();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RecvLastDataOverTwenty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// Slot 3 must hold an ElapsedEventArgs object, matching the object and ElapsedEventArgs
		// signature of a System.Timers Elapsed handler.
		System.Timers.ElapsedEventArgs arg1 = (System.Timers.ElapsedEventArgs)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Timers.ElapsedEventArgs));
		obj.RecvLastDataOverTwenty(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RecvLastHeartDate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		obj.RecvLastHeartDate();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ForceReconnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		obj.ForceReconnect();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DidReceiveMessage(IntPtr L)
	{
		// The overload is chosen by raw stack size, self included. Five slots select the int, int,
		// byte[], int form, and six select the uint, uint, uint, byte[], int form.
		int count = LuaDLL.lua_gettop(L);

		if (count == 5)
		{
			com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// GetArrayNumber<byte> turns the Lua array in slot 4 into a byte array.
			byte[] arg2 = LuaScriptMgr.GetArrayNumber<byte>(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			bool o = obj.DidReceiveMessage(arg0,arg1,arg2,arg3);
			// The bool result goes back to Lua as the single return value.
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 6)
		{
			com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
			// The three leading numbers are cast to uint in this form, not to int as in the
			// five-slot form.
			uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 2);
			uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
			uint arg2 = (uint)LuaScriptMgr.GetNumber(L, 4);
			byte[] arg3 = LuaScriptMgr.GetArrayNumber<byte>(L, 5);
			int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
			bool o = obj.DidReceiveMessage(arg0,arg1,arg2,arg3,arg4);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		// Any other argument count, such as 4 or 7, falls through to this Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: com.garledor.net.RoomProtocol.DidReceiveMessage");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int sendMessageToRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		com.garledor.net.RoomProtocol obj = (com.garledor.net.RoomProtocol)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.garledor.net.RoomProtocol");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 is read as a LuaStringBuffer, not as the System.String that ConnectToRoom reads.
		// Slot 2 is cast to int, which drops its fraction.
		LuaStringBuffer arg1 = LuaScriptMgr.GetStringBuffer(L, 3);
		obj.sendMessageToRoom(arg0,arg1);
		return 0;
	}

}
