/*
 * Registers UISpriteAnimation with Lua as the library "UISpriteAnimation", with MonoBehaviour as
 * its base type. It lists no fields, and its only function, GetClassType, pushes the
 * UISpriteAnimation type as one result.
 */
using System;
using LuaInterface;

public class UISpriteAnimationWrap
{
	static Type classType = typeof(UISpriteAnimation);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UISpriteAnimation", typeof(UISpriteAnimation), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
