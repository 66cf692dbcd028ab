/// <summary>
/// Binds the FishContainer component to Lua so scripts can call its setup, recycle and catch-end
/// methods and read or write nine of its members. Register lists the method callbacks and the
/// getter/setter pairs and passes them to LuaScriptMgr.RegisterLib with MonoBehaviour as the base
/// type. Each member and method callback treats stack slot 1 as the FishContainer, reads any
/// further arguments by position, and returns the count of values it pushed. Lua cannot create
/// instances, because New always raises an error, so scripts only work with containers handed over
/// from C#.
/// </summary>
public class FishContainerWrap
{
	public FishContainerWrap() {}
	/// <summary>
	/// Pushed to Lua by GetClassType, and cached so the typeof lookup runs only once.
	/// </summary>
	private static System.Type classType = typeof(FishContainer);
	public static void Register(System.IntPtr L)
	{
		// Each Lua name maps onto the C# method of the same name; "__eq" is the Lua metamethod
		// name for the == operator and is served by Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitFishMaterial",     new LuaInterface.LuaCSFunction(InitFishMaterial)),
			new LuaMethod("InitLocalPosition",     new LuaInterface.LuaCSFunction(InitLocalPosition)),
			new LuaMethod("InitFishDepth",     new LuaInterface.LuaCSFunction(InitFishDepth)),
			new LuaMethod("InitFishSpeed",     new LuaInterface.LuaCSFunction(InitFishSpeed)),
			new LuaMethod("InitSwitchSceenFish",     new LuaInterface.LuaCSFunction(InitSwitchSceenFish)),
			new LuaMethod("Init3DFishMaterial",     new LuaInterface.LuaCSFunction(Init3DFishMaterial)),
			new LuaMethod("Init3DModeFish",     new LuaInterface.LuaCSFunction(Init3DModeFish)),
			new LuaMethod("FishRecycle",     new LuaInterface.LuaCSFunction(FishRecycle)),
			new LuaMethod("FishCatchEndRecycle",     new LuaInterface.LuaCSFunction(FishCatchEndRecycle)),
			new LuaMethod("FishCatchEnd",     new LuaInterface.LuaCSFunction(FishCatchEnd)),
			new LuaMethod("StopFishModeAnimation",     new LuaInterface.LuaCSFunction(StopFishModeAnimation)),
			new LuaMethod("New",           new LuaInterface.LuaCSFunction(_CreateFishContainer)),
			new LuaMethod("GetClassType",     new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__eq",          new LuaInterface.LuaCSFunction(Lua_Eq)),
		};
		// Every field pairs a getter with a setter, so all nine members are both readable and
		// writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("fish_kind",          new LuaInterface.LuaCSFunction(get_fish_kind),       new LuaInterface.LuaCSFunction(set_fish_kind)),
			new LuaField("fish_id",          new LuaInterface.LuaCSFunction(get_fish_id),       new LuaInterface.LuaCSFunction(set_fish_id)),
			new LuaField("moveController",          new LuaInterface.LuaCSFunction(get_moveController),       new LuaInterface.LuaCSFunction(set_moveController)),
			new LuaField("gameFish",          new LuaInterface.LuaCSFunction(get_gameFish),       new LuaInterface.LuaCSFunction(set_gameFish)),
			new LuaField("fishPlayerController",          new LuaInterface.LuaCSFunction(get_fishPlayerController),       new LuaInterface.LuaCSFunction(set_fishPlayerController)),
			new LuaField("FishActive",          new LuaInterface.LuaCSFunction(get_FishActive),       new LuaInterface.LuaCSFunction(set_FishActive)),
			new LuaField("fishModeAnimation",          new LuaInterface.LuaCSFunction(get_fishModeAnimation),       new LuaInterface.LuaCSFunction(set_fishModeAnimation)),
			new LuaField("haloGameObject",          new LuaInterface.LuaCSFunction(get_haloGameObject),       new LuaInterface.LuaCSFunction(set_haloGameObject)),
			new LuaField("fishCatchEndEffectObj",          new LuaInterface.LuaCSFunction(get_fishCatchEndEffectObj),       new LuaInterface.LuaCSFunction(set_fishCatchEndEffectObj)),
		};

		LuaScriptMgr.RegisterLib(L, "FishContainer", typeof(FishContainer), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFishContainer(System.IntPtr L)
	{			
		// Unity components cannot be built with new, so this entry always raises a Lua error and
		// never pushes an object.
		LuaInterface.LuaDLL.luaL_error(L, "FishContainer class does not have a constructor function");
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fish_kind(System.IntPtr L)
	{
		// Slot 1 holds the object being indexed. A non-null object of another type makes the cast
		// throw InvalidCastException before the null check is reached.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		// A null target is reported in one of two ways, so a script error points at the right
		// cause.
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			// A plain Lua table reaches this path when it lacks the member, so it gets the
			// unknown-member text. A nil or other non-table value gets the nil-index text.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fish_kind");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fish_kind on a nil value");
			}
		}
		// One result goes back to Lua: the current fish_kind value.
		LuaScriptMgr.Push(L, obj.fish_kind);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fish_id(System.IntPtr L)
	{
		// Same null handling as get_fish_kind; only the member name in the messages differs.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fish_id");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fish_id on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.fish_id);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_moveController(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name moveController");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index moveController on a nil value");
			}
		}
		// Pushes the component reference currently held in moveController.
		LuaScriptMgr.Push(L, obj.moveController);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameFish(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gameFish");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index gameFish on a nil value");
			}
		}
		// Pushes the GameObject reference held in gameFish.
		LuaScriptMgr.Push(L, obj.gameFish);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fishPlayerController(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fishPlayerController");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fishPlayerController on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.fishPlayerController);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FishActive(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name FishActive");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index FishActive on a nil value");
			}
		}
		// The flag is read straight from the field, so Lua sees whatever the C# side last stored.
		LuaScriptMgr.Push(L, obj.FishActive);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fishModeAnimation(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fishModeAnimation");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fishModeAnimation on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.fishModeAnimation);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_haloGameObject(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name haloGameObject");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index haloGameObject on a nil value");
			}
		}
		// Same pattern as the other getters; each accessor repeats its own checks instead of
		// sharing a helper.
		LuaScriptMgr.Push(L, obj.haloGameObject);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fishCatchEndEffectObj(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fishCatchEndEffectObj");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fishCatchEndEffectObj on a nil value");
			}
		}
		// Last getter: pushes the effect object reference and reports one result.
		LuaScriptMgr.Push(L, obj.fishCatchEndEffectObj);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fish_kind(System.IntPtr L)
	{
		// Setters repeat the getters' null checks on slot 1. They then take the new value from
		// slot 3, and slot 2 is never read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fish_kind");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fish_kind on a nil value");
			}
		}
		// The Lua number is truncated toward zero, so 4.9 stores 4 and -4.9 stores -4.
		obj.fish_kind = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fish_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fish_id");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fish_id on a nil value");
			}
		}
		// Same truncation as fish_kind: an id sent as 12.7 is stored as 12.
		obj.fish_id = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_moveController(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name moveController");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index moveController on a nil value");
			}
		}
		// The expected type is passed to GetUnityObject and the result is cast to it, so a
		// non-null object of another type makes the cast throw InvalidCastException.
		obj.moveController = (FishMoveController)LuaScriptMgr.GetUnityObject(L, 3, typeof(FishMoveController));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_gameFish(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gameFish");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index gameFish on a nil value");
			}
		}
		// Same typed fetch as moveController, here for a GameObject.
		obj.gameFish = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fishPlayerController(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fishPlayerController");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fishPlayerController on a nil value");
			}
		}
		obj.fishPlayerController = (FishPlayerController)LuaScriptMgr.GetUnityObject(L, 3, typeof(FishPlayerController));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_FishActive(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name FishActive");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index FishActive on a nil value");
			}
		}
		// Slot 3 is converted with GetBoolean rather than GetNumber, unlike the numeric setters
		// above.
		obj.FishActive = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fishModeAnimation(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fishModeAnimation");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fishModeAnimation on a nil value");
			}
		}
		// Stores an Animation component fetched with its expected type.
		obj.fishModeAnimation = (UnityEngine.Animation)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Animation));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_haloGameObject(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name haloGameObject");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index haloGameObject on a nil value");
			}
		}
		// The halo object is stored the same way as gameFish.
		obj.haloGameObject = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fishCatchEndEffectObj(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FishContainer obj = (FishContainer)o;
		if(obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fishCatchEndEffectObj");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L,"attempt to index fishCatchEndEffectObj on a nil value");
			}
		}
		// Last setter: stores a GameObject and pushes nothing, so it reports zero results.
		obj.fishCatchEndEffectObj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitFishMaterial(System.IntPtr L)
	{		
		// Slot 1 is self, so the colon call fc:InitFishMaterial(mat) counts as two arguments.
		// CheckArgsCount(L, 2) includes self in that count.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Method callbacks fetch the receiver with GetUnityObjectSelf, while the field accessors
		// use GetLuaObject.
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		// Slot 2 is fetched as a Material and cast to it before the call.
		UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		obj.InitFishMaterial(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitLocalPosition(System.IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 2);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		// Slot 2 is read as a Vector3 through GetVector3.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.InitLocalPosition(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitFishDepth(System.IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 2);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		// Lua numbers arrive as double and are narrowed to float, so a depth such as 0.1 loses
		// some precision.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.InitFishDepth(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitFishSpeed(System.IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 2);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		// Same narrowing to float as InitFishDepth.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.InitFishSpeed(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitSwitchSceenFish(System.IntPtr L)
	{		
		// Four slots: self, two ints and a float. For example, fc:InitSwitchSceenFish(3, 12.8,
		// 1.5) passes 3 and 12, because the second is truncated, and 1.5 as a float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.InitSwitchSceenFish(arg0,arg1,arg2);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Init3DFishMaterial(System.IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 2);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		// Same argument handling as InitFishMaterial, but the material goes to the 3D variant.
		UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		obj.Init3DFishMaterial(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Init3DModeFish(System.IntPtr L)
	{		
		// Same layout as InitSwitchSceenFish: self, two truncated ints and a float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.Init3DModeFish(arg0,arg1,arg2);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FishRecycle(System.IntPtr L)
	{		
		// Only self is expected, so passing any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		obj.FishRecycle();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FishCatchEndRecycle(System.IntPtr L)
	{		
		// Takes only self, like FishRecycle.
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		obj.FishCatchEndRecycle();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FishCatchEnd(System.IntPtr L)
	{		
		// Five slots: self, a number converted to ulong, a Vector3 and two ints.
		LuaScriptMgr.CheckArgsCount(L, 5);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		// The value travels as a Lua double, so integers above 2^53 cannot arrive exactly; for
		// example, 2^53 + 1 comes through as 2^53.
		ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.FishCatchEnd(arg0,arg1,arg2,arg3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int StopFishModeAnimation(System.IntPtr L)
	{		
		LuaScriptMgr.CheckArgsCount(L, 1);
		FishContainer obj = (FishContainer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FishContainer");
		// Takes only self and returns no values.
		obj.StopFishModeAnimation();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		// Both operands go through an as cast, so a value that isn't a UnityEngine.Object becomes
		// null, and two such values compare equal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded == for UnityEngine.Object, under which a destroyed object
		// compares equal to null.
		bool o = arg0 == arg1;
		// One boolean result goes back to Lua.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
