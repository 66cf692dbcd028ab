/*
 * Exposes UnityEngine.GameObject to Lua through Find, GetComponent and GetClassType. Find takes
 * one name string and pushes the object it finds. GetComponent takes the object at slot 1 and a
 * component type name at slot 2, and pushes the result.
 */
using System;
using LuaInterface;

public class GameObjectWrap
{
	static Type classType = typeof(UnityEngine.GameObject);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Find", Find),
			new LuaMethod("GetComponent", GetComponent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.GameObject", typeof(UnityEngine.GameObject), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		// Exactly one argument is accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject o = UnityEngine.GameObject.Find(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is the object itself, which a Lua colon call supplies. That is why exactly two
		// arguments are required.
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.GameObject");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Component o = obj.GetComponent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
