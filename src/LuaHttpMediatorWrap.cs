/*
 * Exposes an HTTP request helper to Lua under the name LuaHttpMediator. Script queues plain, form
 * and image requests through static calls that each take a URL, a Lua function and any number of
 * extra values. It can also ask whether a URL is being requested and pass a response back through
 * OnResponse on an instance. Instance gives script the shared object, and New always raises an
 * error.
 */
using System;
using LuaInterface;

public class LuaHttpMediatorWrap
{

    public LuaHttpMediatorWrap()
    {
    }

    private static Type classType = typeof(LuaHttpMediator);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("OnResponse", OnResponse),
		new LuaMethod("isUrlRequesting", isUrlRequesting),
		new LuaMethod("AddRequest", AddRequest),
		new LuaMethod("AddFormRequest", AddFormRequest),
        new LuaMethod("AddTexture2DRequest", AddTexture2DRequest),
        new LuaMethod("New", _CreateLuaHttpMediator),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq)
		};

        LuaField[] fields = new LuaField[]{
		new LuaField("Instance", get_Instance, null)
		};

        LuaScriptMgr.RegisterLib(L, "LuaHttpMediator", typeof(LuaHttpMediator), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateLuaHttpMediator(IntPtr L)
    {
        LuaDLL.luaL_error(L, "LuaHttpMediator class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {	
		LuaScriptMgr.Push(L, LuaHttpMediator.Instance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnResponse(IntPtr L)
    {
        // Four slots are expected: the mediator, a GameHttp component, a value of any Lua type and
        // a string. The last three are passed on in that order.
        LuaScriptMgr.CheckArgsCount(L, 4);
        LuaHttpMediator obj = (LuaHttpMediator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaHttpMediator");
        GameHttp arg0 = (GameHttp)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameHttp));
        object arg1 = LuaScriptMgr.GetVarObject(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnResponse(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int isUrlRequesting(IntPtr L)
    {
        // This is a static call, so index 1 is the URL rather than an instance and script calls it
        // with a dot.
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        bool o = LuaHttpMediator.isUrlRequesting(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddRequest(IntPtr L)
    {
        // The number of arguments varies, so the stack top gives it and no fixed count is checked.
        int count = LuaDLL.lua_gettop(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
        // Everything after the URL and the function becomes the extra values. For AddRequest(url,
        // cb, a, b) the top is 4, so two values starting at index 3 are passed on.
        object[] objs2 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
        LuaHttpMediator.AddRequest(arg0, arg1, objs2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddFormRequest(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // Form requests carry a Lua table at index 2, which moves the function to index 3 and the
        // extra values to index 4.
        LuaTable arg1 = LuaScriptMgr.GetLuaTable(L, 2);
        LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
        // For AddFormRequest(url, form, cb, x) the top is 4, so count - 3 gives one extra value,
        // read from index 4.
        object[] objs3 = LuaScriptMgr.GetParamsObject(L, 4, count - 3);
        LuaHttpMediator.AddFormRequest(arg0, arg1, arg2, objs3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddTexture2DRequest(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
        // This uses the same layout as AddRequest: the URL, the function, then top minus 2 extra
        // values starting at index 3.
        object[] objs2 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
        LuaHttpMediator.AddTexture2DRequest(arg0, arg1, objs2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Non-Unity values become null through the `as` cast, and Unity's == treats destroyed
        // objects as null.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
