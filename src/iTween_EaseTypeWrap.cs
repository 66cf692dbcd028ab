using System;
using LuaInterface;

public class iTween_EaseTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("linear", Getlinear),
		new LuaMethod("easeInOutCubic", GeteaseInOutCubic),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "iTween.EaseType", typeof(iTween.EaseType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Getlinear(IntPtr L)
	{
		LuaScriptMgr.Push(L, iTween.EaseType.linear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GeteaseInOutCubic(IntPtr L)
	{
		LuaScriptMgr.Push(L, iTween.EaseType.easeInOutCubic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		iTween.EaseType o = (iTween.EaseType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
