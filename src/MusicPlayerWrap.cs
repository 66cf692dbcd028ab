/*
 * Exposes MusicPlayer to Lua scripts. Register passes a table of methods and a table of property
 * accessors to LuaScriptMgr.RegisterLib under the name "MusicPlayer", with MJBehaviour as the base
 * type. Each callback reads its arguments from the Lua stack, calls the matching MusicPlayer
 * member, and returns the count of values it pushed. Scripts get instances from the static Play,
 * since New always raises an error.
 */
using System;
using LuaInterface;

public class MusicPlayerWrap
{
	public MusicPlayerWrap() {
	}

	static System.Type classType = typeof(MusicPlayer);

	public static void Register(System.IntPtr L)
	{
		// Each name becomes a callable on the Lua library; "__eq" is the Lua metamethod, so ==
		// between two players runs Lua_Eq.
		LuaMethod[] regs =
		{
			new LuaMethod("OnVolumeChange", OnVolumeChange),
			new LuaMethod("OnPlay", OnPlay),
			new LuaMethod("Play", Play),
			new LuaMethod("New", _CreateMusicPlayer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null getter or setter leaves that direction unregistered, so Loop is write-only and
		// Container and IsPlaying are read-only from Lua.
		LuaField[] fields =
		{
			new LuaField("Loop", null, set_Loop),
			new LuaField("Container", get_Container, null),
			new LuaField("Volume", get_Volume, set_Volume),
			new LuaField("IsPlaying", get_IsPlaying, null),
		};

		LuaScriptMgr.RegisterLib(L, "MusicPlayer", typeof(MusicPlayer), regs, fields, typeof(Com.Garledor.GameLib.MJBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMusicPlayer(IntPtr L)
	{
		// Scripts calling MusicPlayer.New land here, which leaves Play as the way to obtain a
		// player.
		LuaDLL.luaL_error(L, "MusicPlayer class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Container(IntPtr L)
	{
		// Container is static, so no receiver is read from the stack.
		LuaScriptMgr.Push(L, MusicPlayer.Container);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Volume(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MusicPlayer self = (MusicPlayer)obj;

		// A null receiver means slot 1 held a table without this member, or nil; the Lua type only
		// picks which error message is raised.
		if (self == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Volume");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Volume on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.Volume);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPlaying(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MusicPlayer self = (MusicPlayer)obj;

		if (self == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPlaying");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPlaying on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.IsPlaying);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Loop(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MusicPlayer self = (MusicPlayer)obj;

		if (self == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Loop on a nil value");
			}
		}

		// Slot 3 holds the assigned value, after the object in slot 1 and the key in slot 2.
		self.Loop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Volume(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		MusicPlayer self = (MusicPlayer)obj;

		if (self == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Volume");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Volume on a nil value");
			}
		}

		// The Lua number is narrowed from double to float.
		self.Volume = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnVolumeChange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MusicPlayer obj = (MusicPlayer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MusicPlayer");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.OnVolumeChange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MusicPlayer obj = (MusicPlayer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MusicPlayer");
		obj.OnPlay();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		// Play has no receiver, so exactly three arguments are expected: the track name, the
		// volume and the loop flag.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		MusicPlayer o = MusicPlayer.Play(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for non-Unity values, so two such arguments compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
