/*
 * Registers UIPlaySound with Lua as the library "UIPlaySound", with MonoBehaviour as its base
 * type. No fields are listed, and GetClassType, the lone function, pushes UIPlaySound's type as
 * one result.
 */
using System;
using LuaInterface;

public class UIPlaySoundWrap
{
	static Type classType = typeof(UIPlaySound);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIPlaySound", typeof(UIPlaySound), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
