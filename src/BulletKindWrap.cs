/*
 * Exposes the BulletKind enum to Lua as a library named BulletKind. Each member is backed by a
 * getter function that pushes that enum value, and IntToEnum turns a Lua number into a BulletKind.
 * Register only hands the prebuilt table to RegisterLib.
 */
using System;
using LuaInterface;

public class BulletKindWrap
{
	/// <summary>
	/// Static, so the array is built once and reused on every Register call; the listed names are
	/// the keys Lua code uses.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("BULLET_KIND_1_NORMAL", GetBULLET_KIND_1_NORMAL),
		new LuaMethod("BULLET_KIND_2_NORMAL", GetBULLET_KIND_2_NORMAL),
		new LuaMethod("BULLET_KIND_3_NORMAL", GetBULLET_KIND_3_NORMAL),
		new LuaMethod("BULLET_KIND_4_NORMAL", GetBULLET_KIND_4_NORMAL),
		new LuaMethod("BULLET_KIND_1_ION", GetBULLET_KIND_1_ION),
		new LuaMethod("BULLET_KIND_2_ION", GetBULLET_KIND_2_ION),
		new LuaMethod("BULLET_KIND_3_ION", GetBULLET_KIND_3_ION),
		new LuaMethod("BULLET_KIND_4_ION", GetBULLET_KIND_4_ION),
		new LuaMethod("BULLET_KIND_COUNT", GetBULLET_KIND_COUNT),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "BulletKind", typeof(BulletKind), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBULLET_KIND_1_NORMAL(IntPtr L)
	{
		LuaScriptMgr.Push(L, BulletKind.BULLET_KIND_1_NORMAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBULLET_KIND_2_NORMAL(IntPtr L)
	{
		LuaScriptMgr.Push(L, BulletKind.BULLET_KIND_2_NORMAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBULLET_KIND_3_NORMAL(IntPtr L)
	{
		LuaScriptMgr.Push(L, BulletKind.BULLET_KIND_3_NORMAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBULLET_KIND_4_NORMAL(IntPtr L)
	{
		LuaScriptMgr.Push(L, BulletKind.BULLET_KIND_4_NORMAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBULLET_KIND_1_ION(IntPtr L)
	{
		LuaScriptMgr.Push(L, BulletKind.BULLET_KIND_1_ION);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBULLET_KIND_2_ION(IntPtr L)
	{
		LuaScriptMgr.Push(L, BulletKind.BULLET_KIND_2_ION);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBULLET_KIND_3_ION(IntPtr L)
	{
		LuaScriptMgr.Push(L, BulletKind.BULLET_KIND_3_ION);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBULLET_KIND_4_ION(IntPtr L)
	{
		LuaScriptMgr.Push(L, BulletKind.BULLET_KIND_4_ION);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBULLET_KIND_COUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, BulletKind.BULLET_KIND_COUNT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a value that is not a number, and the cast to int truncates
		// toward zero, so 2.7 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The enum cast does no range check: any int, including one that matches no member,
		// produces a BulletKind.
		BulletKind o = (BulletKind)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
