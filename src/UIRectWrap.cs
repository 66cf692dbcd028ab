/*
 * Registers UIRect with Lua as the library "UIRect", with MonoBehaviour as its base type. It lists
 * no fields, and its single function, GetClassType, pushes the UIRect type as one result.
 */
using System;
using LuaInterface;

public class UIRectWrap
{
	static Type classType = typeof(UIRect);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIRect", typeof(UIRect), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
