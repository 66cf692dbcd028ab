/*
 * Exposes a screen-region capture helper to Lua under the name LuaScreenCropPictureMediator, with
 * MonoBehaviour's bindings as its base. Script reaches the shared object through the read-only
 * Instance field and calls RequestScreenCropPicture on it with a Lua function. New always raises
 * an error, and __eq compares the underlying Unity objects.
 */
using System;
using LuaInterface;

public class LuaScreenCropPictureMediatorWrap
{

    public LuaScreenCropPictureMediatorWrap()
    {
    }

    private static Type classType = typeof(LuaScreenCropPictureMediator);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("RequestScreenCropPicture", RequestScreenCropPicture),
        new LuaMethod("New", _CreateLuaScreenCropPictureMediator),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq)
		};

        LuaField[] fields = new LuaField[]{
		new LuaField("Instance", get_Instance, null)
		};

        LuaScriptMgr.RegisterLib(L, "LuaScreenCropPictureMediator", typeof(LuaScreenCropPictureMediator), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateLuaScreenCropPictureMediator(IntPtr L)
    {
        // luaL_error does not return, so script can never get a new instance from New.
        LuaDLL.luaL_error(L, "LuaScreenCropPictureMediator class does not have a constructor function");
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
		// The stack is not inspected, so this works whether it is read through the class table or
		// through an instance.
		LuaScriptMgr.Push(L, LuaScreenCropPictureMediator.Instance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RequestScreenCropPicture(IntPtr L)
    {
        // Exactly two slots are expected: the mediator itself, because the call uses colon syntax,
        // and the Lua function passed on to RequestScreenCropPicture.
        LuaScriptMgr.CheckArgsCount(L, 2);
        LuaScreenCropPictureMediator obj = (LuaScreenCropPictureMediator)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LuaScreenCropPictureMediator");
        LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
        obj.RequestScreenCropPicture(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Values that are not UnityEngine.Object become null, so any two of them compare equal, as
        // do a destroyed mediator and such a value.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
