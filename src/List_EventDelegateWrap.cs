/*
 * Registers List<EventDelegate> with Lua under the flat name
 * System.Collections.Generic.List_EventDelegate, with object as its base, no fields, and a method
 * table holding only GetClassType, which pushes that Type.
 */
using System;
using LuaInterface;

public class List_EventDelegateWrap
{
	static Type classType = typeof(System.Collections.Generic.List<EventDelegate>);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Collections.Generic.List_EventDelegate", typeof(System.Collections.Generic.List<EventDelegate>), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
