/*
 * Registers UISprite with Lua as the library "UISprite", with UIBasicSprite as its base type. It
 * has no fields, and GetClassType alone pushes the UISprite type back as one result.
 */
using System;
using LuaInterface;

public class UISpriteWrap
{
	static Type classType = typeof(UISprite);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UISprite", typeof(UISprite), regs, fields, typeof(UIBasicSprite));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
