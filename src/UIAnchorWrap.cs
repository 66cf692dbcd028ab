/*
 * Registers UIAnchor with Lua as the library "UIAnchor", with MonoBehaviour as its base type. No
 * fields are listed, and the only function is GetClassType, which pushes UIAnchor's type as one
 * result.
 */
using System;
using LuaInterface;

public class UIAnchorWrap
{
	static Type classType = typeof(UIAnchor);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIAnchor", typeof(UIAnchor), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
