/*
 * Registers UISlider with Lua as the library "UISlider", with UIProgressBar as its base type. It
 * has an empty field list and one function, GetClassType, which pushes the UISlider type.
 */
using System;
using LuaInterface;

public class UISliderWrap
{
	static Type classType = typeof(UISlider);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UISlider", typeof(UISlider), regs, fields, typeof(UIProgressBar));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
