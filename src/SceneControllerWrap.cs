/*
 * Binds SceneController to Lua with InitSpeed, StartLineMove, StopMove, ContinuationMove and
 * GetClassType, with MonoBehaviour as its base. Each method wrapper checks the argument count,
 * takes the SceneController from argument 1 (the self of a colon call), forwards the call and
 * returns 0 because nothing is pushed back.
 */
using System;
using LuaInterface;

public class SceneControllerWrap
{
	static Type classType = typeof(SceneController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitSpeed", InitSpeed),
			new LuaMethod("StartLineMove", StartLineMove),
			new LuaMethod("StopMove", StopMove),
			new LuaMethod("ContinuationMove", ContinuationMove),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "SceneController", typeof(SceneController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitSpeed(IntPtr L)
	{
		// Two arguments are expected: the SceneController self at index 1 and the speed at index
		// 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SceneController obj = (SceneController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneController");
		// The Lua number arrives as a double and is narrowed to float before InitSpeed receives
		// it.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.InitSpeed(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartLineMove(IntPtr L)
	{
		// Only the self argument is expected, since StartLineMove takes no parameters.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneController obj = (SceneController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneController");
		obj.StartLineMove();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneController obj = (SceneController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneController");
		obj.StopMove();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ContinuationMove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		SceneController obj = (SceneController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SceneController");
		obj.ContinuationMove();
		return 0;
	}
}
