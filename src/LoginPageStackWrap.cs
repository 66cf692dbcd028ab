/*
 * Exposes the login page stack to Lua under the name LoginPageStack, with BasePage's bindings as
 * its base. Script can read the static Obj and Instance values, ask an instance for its current
 * page level and compare instances, while New always raises an error.
 */
using System;
using LuaInterface;

public class LoginPageStackWrap
{

    public LoginPageStackWrap()
    {
    }

    private static Type classType = typeof(LoginPageStack);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("GetCurrentPageLevel", GetCurrentPageLevel),
        new LuaMethod("New", _CreateLoginPageStack),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq)
		};

        // Both fields pass null as their setter and only their getters exist. The getters read
        // static members, so they need no instance.
        LuaField[] fields = new LuaField[]{
		new LuaField("Obj", get_Obj, null),
		new LuaField("Instance", get_Instance, null)
		};

        LuaScriptMgr.RegisterLib(L, "LoginPageStack", typeof(LoginPageStack), regs, fields, typeof(BasePage));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateLoginPageStack(IntPtr L)
    {
        LuaDLL.luaL_error(L, "LoginPageStack class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Obj(IntPtr L)
    {	
		// The stack is never read here, so the value comes back whether it is read through the
		// class table or through an instance.
		LuaScriptMgr.Push(L, LoginPageStack.Obj);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {	
		LuaScriptMgr.Push(L, LoginPageStack.Instance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetCurrentPageLevel(IntPtr L)
    {
        // The only argument is the page stack itself, so script calls it with colon syntax.
        LuaScriptMgr.CheckArgsCount(L, 1);
		LoginPageStack obj = (LoginPageStack)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoginPageStack");
        GamePageLevel o = obj.GetCurrentPageLevel();
        // The cast to Enum makes the call bind to a Push that takes an Enum rather than to a plain
        // object overload.
        LuaScriptMgr.Push(L, (Enum)o);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// As in the other wrappers, values that are not Unity objects become null, and destroyed
		// objects also compare equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
