/*
 * Registers UIBasicSprite with Lua as the library "UIBasicSprite", with UIWidget as its base type.
 * It has no fields, and GetClassType is the single function, pushing UIBasicSprite's type as one
 * result.
 */
using System;
using LuaInterface;

public class UIBasicSpriteWrap
{
	static Type classType = typeof(UIBasicSprite);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIBasicSprite", typeof(UIBasicSprite), regs, fields, typeof(UIWidget));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
