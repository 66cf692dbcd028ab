/*
 * Registers UITexture with Lua as the library "UITexture", with UIBasicSprite as its base type. It
 * has an empty field list, and its single function, GetClassType, pushes the UITexture type.
 */
using System;
using LuaInterface;

public class UITextureWrap
{
	static Type classType = typeof(UITexture);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UITexture", typeof(UITexture), regs, fields, typeof(UIBasicSprite));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
