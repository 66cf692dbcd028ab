/*
 * Exposes a lock-on bubble controller component to Lua under the name LockFishQipaoController,
 * with MonoBehaviour's bindings as its base. Register builds the method and field tables and hands
 * them to LuaScriptMgr. Every other method is a native callback: it reads its arguments from the
 * Lua stack, calls into the component, and returns how many results it pushed. Script can read and
 * write the two GameObject ends, show the bubble between two positions, hide it and compare
 * instances, but it cannot create one.
 */
using System;
using LuaInterface;

public class LockFishQipaoControllerWrap
{

    public LockFishQipaoControllerWrap()
    {
    }

    /// <summary>
    /// Pushed by GetClassType so script can get the System.Type of the wrapped component.
    /// </summary>
    private static Type classType = typeof(LockFishQipaoController);

    public static void Register(IntPtr L)
    {
        // These names are what Lua scripts call; __eq is Lua's equality metamethod, so == between
        // two wrapped controllers runs Lua_Eq.
        LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("ShowLockQipao", ShowLockQipao),
		new LuaMethod("hiddenLockQipao", hiddenLockQipao),
        new LuaMethod("New", _CreateLockFishQipaoController),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq)
		};

        // Both fields have a getter and a setter, so script can assign startObj and endObj as well
        // as read them.
        LuaField[] fields = new LuaField[]{
		new LuaField("startObj", get_startObj, set_startObj),
		new LuaField("endObj", get_endObj, set_endObj)
		};

        LuaScriptMgr.RegisterLib(L, "LockFishQipaoController", typeof(LockFishQipaoController), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    /// <summary>
    /// MonoPInvokeCallback marks the method as a callback that Lua can call natively under Mono's
    /// ahead-of-time compilation.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateLockFishQipaoController(IntPtr L)
    {
        // luaL_error raises a Lua error and does not return, so the return below only satisfies
        // the signature.
        LuaDLL.luaL_error(L, "LockFishQipaoController class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_startObj(IntPtr L)
    {
        // Index 1 holds the value being indexed.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LockFishQipaoController obj = (LockFishQipaoController)o;

        // The message depends on what was indexed: a Lua table gets "unknown member name",
        // anything else gets "attempt to index on a nil value". Either way luaL_error stops the
        // call before obj is dereferenced.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name startObj");
            else
                LuaDLL.luaL_error(L, "attempt to index startObj on a nil value");
        }

        LuaScriptMgr.Push(L, obj.startObj);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_endObj(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LockFishQipaoController obj = (LockFishQipaoController)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name endObj");
            else
                LuaDLL.luaL_error(L, "attempt to index endObj on a nil value");
        }

        LuaScriptMgr.Push(L, obj.endObj);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_startObj(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LockFishQipaoController obj = (LockFishQipaoController)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name startObj");
            else
                LuaDLL.luaL_error(L, "attempt to index startObj on a nil value");
        }

        // The new value is read from index 3 because an assignment such as ctrl.startObj = go
        // reaches the setter as object, key and value on the stack.
        obj.startObj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_endObj(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        LockFishQipaoController obj = (LockFishQipaoController)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name endObj");
            else
                LuaDLL.luaL_error(L, "attempt to index endObj on a nil value");
        }

        obj.endObj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ShowLockQipao(IntPtr L)
    {
        // Three slots are expected: the controller itself, because the call uses colon syntax,
        // then two Vector3 positions passed to ShowLockQipao in that order.
        LuaScriptMgr.CheckArgsCount(L, 3);
        LockFishQipaoController obj = (LockFishQipaoController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LockFishQipaoController");
        UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
        UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
        obj.ShowLockQipao(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int hiddenLockQipao(IntPtr L)
    {
        // Only the controller itself is expected, so script calls it as ctrl:hiddenLockQipao().
        LuaScriptMgr.CheckArgsCount(L, 1);
        LockFishQipaoController obj = (LockFishQipaoController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LockFishQipaoController");
        obj.hiddenLockQipao();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The `as` cast turns any value that is not a UnityEngine.Object into null, so two such
        // values compare equal. Unity's overloaded == also treats a destroyed object as equal to
        // null, so a destroyed controller equals any non-Unity value.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
