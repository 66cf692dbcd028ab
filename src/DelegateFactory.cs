/*
 * Builds C# delegates that call Lua functions, picking the builder by delegate type from a table.
 * Register fills that table and must run before CreateDelegate.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;

public static class DelegateFactory
{
    delegate Delegate DelegateValue(LuaFunction func);
    static Dictionary<Type, DelegateValue> dict = new Dictionary<Type, DelegateValue>();

    [NoToLua]
    public static void Register(IntPtr L)
    {
        // Dictionary.Add throws if Register runs twice.
        dict.Add(typeof(Action<GameObject>), Action_GameObject);
    }

    [NoToLua]
    public static Delegate CreateDelegate(Type t, LuaFunction func)
    {
        DelegateValue value = null;

        if (!dict.TryGetValue(t, out value))
        {
            Debugger.LogError("Delegate {0} not register", t.FullName);
            // An unregistered type is logged and yields null rather than throwing.
            return null;
        }

        return value(func);
    }

    public static Delegate Action_GameObject(LuaFunction func)
    {
        Action<GameObject> cb = (GameObject param0) =>
        {
            // One argument is pushed, matching the count of 1 given to PCall.
            int top = func.BeginPCall();
            IntPtr L = func.GetLuaState();
            LuaScriptMgr.Push(L, param0);
            func.PCall(top, 1);
            func.EndPCall(top);
        };

        return cb;
    }
}
