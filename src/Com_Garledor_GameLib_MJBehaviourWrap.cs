/*
 * Binds an MJBehaviour component into a Lua state as a library with four instance calls (Init,
 * Clear, Reset, OnTest), a type query and an equality operator, and no fields. Register must run
 * on a state before scripts use the type. Each callback then reads its component from stack slot
 * 1, forwards the call, and returns how many values it pushed back to Lua.
 */
using System;
using LuaInterface;

public class Com_Garledor_GameLib_MJBehaviourWrap
{

    public Com_Garledor_GameLib_MJBehaviourWrap()
    { 
    }
    /// <summary>
    /// Cached once per load of this class, so GetClassType hands back the same Type without
    /// repeating the typeof lookup.
    /// </summary>
    private static Type classType = typeof(Com.Garledor.GameLib.MJBehaviour);

    public static void Register(IntPtr L)
    { 
        // "New" maps to a callback that only raises an error, so Lua cannot construct this
        // component through this table.
        LuaMethod[] regs = new LuaMethod[]
        { 
            new LuaMethod("Init", Init),new LuaMethod("Clear", Clear),new LuaMethod("Reset", Reset),new LuaMethod("OnTest", OnTest),new LuaMethod("New", _CreateCom_Garledor_GameLib_MJBehaviour),new LuaMethod("GetClassType", GetClassType),new LuaMethod("__eq", Lua_Eq), 
        }; 
 
        LuaField[] fields = new LuaField[]
        { 
        }; 
 
        // Registers under the dotted full name with MonoBehaviour given as the base type.
        LuaScriptMgr.RegisterLib(L, "Com.Garledor.GameLib.MJBehaviour", typeof(Com.Garledor.GameLib.MJBehaviour), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }
 	 
    /// <summary>
    /// The attribute lets Mono, including ahead-of-time builds, call this static method from native
    /// Lua code.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCom_Garledor_GameLib_MJBehaviour(IntPtr L)
    {
        LuaDLL.luaL_error(L, "Com.Garledor.GameLib.MJBehaviour class does not have a constructor function");
        return 0;
    } 
 

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
        return 1;
	}

	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Init(IntPtr L)
    {
        // Exactly one argument is expected: the component itself, which a colon call such as
        // obj:Init() supplies.
        LuaScriptMgr.CheckArgsCount(L, 1);
        Com.Garledor.GameLib.MJBehaviour obj = (Com.Garledor.GameLib.MJBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.MJBehaviour");
        obj.Init();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Com.Garledor.GameLib.MJBehaviour obj = (Com.Garledor.GameLib.MJBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.MJBehaviour");
        obj.Clear();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Reset(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Com.Garledor.GameLib.MJBehaviour obj = (Com.Garledor.GameLib.MJBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.MJBehaviour");
        obj.Reset();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnTest(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Com.Garledor.GameLib.MJBehaviour obj = (Com.Garledor.GameLib.MJBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.MJBehaviour");
        obj.OnTest();
        return 0;
    }

 
 
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        // Uses UnityEngine.Object's overloaded ==, under which a destroyed component compares
        // equal to null.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
