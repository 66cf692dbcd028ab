/*
 * Exposes AudioManager to Lua: PlaySFX and PlayMusic as methods and Instance as a read-only field,
 * its setter slot left null.
 */
using System;
using LuaInterface;

public class AudioManagerWrap
{
	static Type classType = typeof(AudioManager);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("PlaySFX", PlaySFX),
			new LuaMethod("PlayMusic", PlayMusic),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "AudioManager", typeof(AudioManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// AudioManager.Instance finds the scene's manager or makes an EmptyAudioManager, so Lua
		// gets an object even before the sound bundles load.
		LuaScriptMgr.Push(L, AudioManager.Instance);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlaySFX(IntPtr L)
	{
		// Four arguments: the manager itself, the clip name, the volume as a Lua number narrowed
		// to float, and the loop flag.
		LuaScriptMgr.CheckArgsCount(L, 4);
		AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		obj.PlaySFX(arg0, arg1, arg2);
		// Returns 0, so nothing goes back to Lua.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayMusic(IntPtr L)
	{
		// Same four arguments as PlaySFX; the clip goes to the separate music source.
		LuaScriptMgr.CheckArgsCount(L, 4);
		AudioManager obj = (AudioManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AudioManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		obj.PlayMusic(arg0, arg1, arg2);
		return 0;
	}
}
