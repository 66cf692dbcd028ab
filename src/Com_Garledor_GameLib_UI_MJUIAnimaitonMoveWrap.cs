/*
 * Binds a UI move animation component into Lua with four calls that prepare and play its in and
 * out motion. It also exposes From, To and Scale as Vector3 properties, each with a getter and a
 * setter callback. Register links these names to callbacks on one Lua state and records
 * MJUIAnimation as the base type. Method callbacks fetch the component from slot 1 through the
 * Unity object lookup. Property callbacks take slot 1 as a plain Lua object and raise a script
 * error when it resolves to nothing. Setters read the new value from slot 3.
 */
using System;
using LuaInterface;

public class Com_Garledor_GameLib_UI_MJUIAnimaitonMoveWrap
{

    public Com_Garledor_GameLib_UI_MJUIAnimaitonMoveWrap()
    { 
    }
    private static Type classType = typeof(Com.Garledor.GameLib.UI.MJUIAnimaitonMove);

    public static void Register(IntPtr L)
    { 
        // Lua names are bound exactly as written here, including AnimaitonIn and AnimationOut, so
        // scripts must call them with these spellings.
        LuaMethod[] regs = new LuaMethod[]
        { 
            new LuaMethod("InitIn", InitIn),new LuaMethod("InitOut", InitOut),new LuaMethod("AnimaitonIn", AnimaitonIn),new LuaMethod("AnimationOut", AnimationOut),new LuaMethod("New", _CreateCom_Garledor_GameLib_UI_MJUIAnimaitonMove),new LuaMethod("GetClassType", GetClassType),new LuaMethod("__eq", Lua_Eq), 
        }; 
 
        // Each field pairs a getter with a setter, so scripts can both read anim.To and assign
        // anim.To = v.
        LuaField[] fields = new LuaField[]
        { 
            new LuaField("From", get_From, set_From),new LuaField("To", get_To, set_To),new LuaField("Scale", get_Scale, set_Scale), 
        }; 
 
        LuaScriptMgr.RegisterLib(L, "Com.Garledor.GameLib.UI.MJUIAnimaitonMove", typeof(Com.Garledor.GameLib.UI.MJUIAnimaitonMove), regs, fields, typeof(Com.Garledor.GameLib.UI.MJUIAnimation));
    }
 	 
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCom_Garledor_GameLib_UI_MJUIAnimaitonMove(IntPtr L)
    {
        // Always raises a Lua error, so instances come only from existing components.
        LuaDLL.luaL_error(L, "Com.Garledor.GameLib.UI.MJUIAnimaitonMove class does not have a constructor function");
        return 0;
    } 
 

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
        return 1;
	}

	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_From(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // A direct cast throws InvalidCastException if slot 1 holds a non-null object of another
        // type; only null reaches the check below.
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // A table in slot 1 gets the unknown-member message; any other value that resolved to
            // null is reported as indexing nil. luaL_error does not return normally, so the push
            // below is not reached in either case.
            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name From");
            else
                LuaDLL.luaL_error(L, "attempt to index From on a nil value");
        }
		// Pushes one value, matching the return count of 1.
		LuaScriptMgr.Push(L, obj.From);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_To(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name To");
            else
                LuaDLL.luaL_error(L, "attempt to index To on a nil value");
        }
		LuaScriptMgr.Push(L, obj.To);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Scale(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name Scale");
            else
                LuaDLL.luaL_error(L, "attempt to index Scale on a nil value");
        }
		// Scale is a Vector3 like From and To, not a single number.
		LuaScriptMgr.Push(L, obj.Scale);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_From(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name From");
            else
                LuaDLL.luaL_error(L, "attempt to index From on a nil value");
        }
        // The assigned value is taken from slot 3 and converted to a Vector3. The null check above
        // guards this write just as it guards the getters.
        obj.From = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_To(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name To");
            else
                LuaDLL.luaL_error(L, "attempt to index To on a nil value");
        }
        obj.To = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Scale(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name Scale");
            else
                LuaDLL.luaL_error(L, "attempt to index Scale on a nil value");
        }
        // Same pattern as From and To: the value in slot 3 replaces the whole Scale vector.
        obj.Scale = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitIn(IntPtr L)
    {
        // Only the component itself may be passed, as in anim:InitIn().
        LuaScriptMgr.CheckArgsCount(L, 1);
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.UI.MJUIAnimaitonMove");
        obj.InitIn();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitOut(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.UI.MJUIAnimaitonMove");
        obj.InitOut();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AnimaitonIn(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Uses the same self lookup as InitIn, so it fails the same way when slot 1 is not this
        // component.
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.UI.MJUIAnimaitonMove");
        obj.AnimaitonIn();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AnimationOut(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Com.Garledor.GameLib.UI.MJUIAnimaitonMove obj = (Com.Garledor.GameLib.UI.MJUIAnimaitonMove)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Com.Garledor.GameLib.UI.MJUIAnimaitonMove");
        obj.AnimationOut();
        return 0;
    }

 
 
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        // Compares with UnityEngine.Object's ==, under which a destroyed component counts as equal
        // to null. The result is pushed as one boolean.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
