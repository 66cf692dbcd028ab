/*
 * Stand-in for the uLua layer's small types: the callback delegate and attributes, the method and
 * field records the wraps register, the Lua type codes, the string buffer and the Lua error.
 */
using System;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute { public MonoPInvokeCallbackAttribute(Type t) { } }

    /// <summary>Marks a member the wrap generator leaves out.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class NoToLuaAttribute : Attribute { }

    public struct LuaMethod
    {
        public string name;
        public LuaCSFunction func;
        public LuaMethod(string str, LuaCSFunction f) { name = str; func = f; }
    }

    public struct LuaField
    {
        public string name;
        public LuaCSFunction getter;
        public LuaCSFunction setter;
        public LuaField(string str, LuaCSFunction g, LuaCSFunction s) { name = str; getter = g; setter = s; }
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
        LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8,
    }

    /// <summary>A Lua string's raw bytes.</summary>
    public class LuaStringBuffer
    {
        public byte[] buffer;
        public LuaStringBuffer(byte[] buf) { buffer = buf; }
    }

    /// <summary>An error raised in Lua, or by a wrap through luaL_error.</summary>
    public class LuaScriptException : Exception
    {
        public LuaScriptException(string message) : base(message) { }
    }

    /// <summary>The type under which enums are handed to Lua.</summary>
    public class LuaEnumType { }
}
