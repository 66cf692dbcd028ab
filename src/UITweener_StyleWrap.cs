using System;
using LuaInterface;

public class UITweener_StyleWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UITweener.Style", typeof(UITweener.Style), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UITweener.Style o = (UITweener.Style)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
