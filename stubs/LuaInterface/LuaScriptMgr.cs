/*
 * Stand-in for the uLua layer's LuaScriptMgr and LuaDLL: the manager that owns the Lua state and
 * calls Lua functions by name, and the static side the generated wraps call to register types and
 * move values between C# and Lua. Objects go to Lua as userdata carrying their type's metatable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public class LuaScriptMgr
    {
        public static LuaScriptMgr Instance { get; private set; }
        public LuaState lua;

        public LuaScriptMgr()
        {
            Instance = this;
            lua = new LuaState();
        }

        public void Start() { }

        public object[] DoFile(string fileName) { return lua.DoFile(fileName); }
        public object[] DoString(string chunk) { return lua.DoString(chunk); }

        /// <summary>The Lua function at a dotted path ("Module.Function"), or null with a warning.</summary>
        public LuaFunction GetLuaFunction(string name)
        {
            LuaFunction f = lua[name] as LuaFunction;
            if (f == null) Debugger("Lua function " + name + " not exists");
            return f;
        }
        static void Debugger(string text) { UnityEngine.Debug.LogWarning(text); }

        public LuaTable GetLuaTable(string name) { return lua[name] as LuaTable; }

        public object[] CallLuaFunction(string name, params object[] args)
        {
            LuaFunction f = GetLuaFunction(name);
            if (f == null) return null;
            try { return f.Call(args); }
            finally { f.Dispose(); }
        }

        public void Destroy()
        {
            if (Instance == this) Instance = null;
            lua.Dispose();
        }

        // ---------------------------------------------------------------- registering types

        static Lua Lu(IntPtr L) { return Lua.FromIntPtr(L); }
        static string Key(Type t) { return t == null ? null : t.FullName ?? t.Name; }

        /// <summary>Makes the class record of a type and of its bases (bases registered later fill theirs in).</summary>
        static void EnsureClass(LuaState s, Type t)
        {
            if (t == null || s.classesMade.Contains(t)) return;
            EnsureClass(s, t.BaseType);
            s.classesMade.Add(t);
            Lua l = s.lua;
            s.PushRef(s.ensureRef);
            l.PushString(Key(t));
            if (t.BaseType != null) l.PushString(Key(t.BaseType)); else l.PushNil();
            l.Call(2, 0);
        }

        /// <summary>Pushes the class record of a type.</summary>
        static void PushClass(LuaState s, Type t)
        {
            EnsureClass(s, t);
            s.PushRef(s.classesRef);
            s.lua.GetField(-1, Key(t));
            s.lua.Remove(-2);
        }

        /// <summary>Creates (or finds) the table under a dotted name, leaving it on the stack.</summary>
        static void CreateTable(Lua l, string fullPath)
        {
            l.PushGlobalTable();
            foreach (string part in fullPath.Split('.'))
            {
                l.PushString(part);
                if (l.RawGet(-2) != LuaType.Table)
                {
                    l.Pop(1);
                    l.NewTable();
                    l.PushString(part);
                    l.PushCopy(-2);
                    l.RawSet(-4);
                }
                l.Remove(-2);
            }
        }

        public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
        {
            LuaState s = LuaState.Of(L);
            Lua l = s.lua;
            int oldTop = l.GetTop();
            EnsureClass(s, baseType);
            CreateTable(l, libName);
            int lib = l.GetTop();
            foreach (LuaMethod m in regs)
            {
                l.PushString(m.name);
                s.PushGuarded(m.func);
                l.RawSet(lib);
            }
            PushClass(s, t);
            int cls = l.GetTop();
            l.PushCopy(lib); l.SetField(cls, "methods");
            if (baseType != null) { l.PushString(Key(baseType)); l.SetField(cls, "base"); }
            l.GetField(cls, "getters"); l.GetField(cls, "setters");
            foreach (LuaField f in fields ?? new LuaField[0])
            {
                if (f.getter != null) { l.PushString(f.name); s.PushGuarded(f.getter); l.RawSet(cls + 1); }
                if (f.setter != null) { l.PushString(f.name); s.PushGuarded(f.setter); l.RawSet(cls + 2); }
            }
            l.NewTable();
            l.PushCopy(cls); l.SetField(-2, "__cls");
            s.PushRef(s.indexRef); l.SetField(-2, "__index");
            s.PushRef(s.newindexRef); l.SetField(-2, "__newindex");
            l.SetMetaTable(lib);
            l.SetTop(oldTop);
        }

        /// <summary>An enum's library: each name gives its value; IntToEnum stays a function.</summary>
        public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs)
        {
            LuaState s = LuaState.Of(L);
            Lua l = s.lua;
            int oldTop = l.GetTop();
            CreateTable(l, libName);
            int lib = l.GetTop();
            foreach (LuaMethod m in regs)
            {
                l.PushString(m.name);
                if (m.name == "IntToEnum") s.PushGuarded(m.func);
                else { m.func(L); }
                l.RawSet(lib);
            }
            PushClass(s, t);
            l.PushCopy(lib); l.SetField(-2, "methods");
            l.SetTop(oldTop);
        }

        // ---------------------------------------------------------------- pushing values

        public static void Push(IntPtr L, bool b) { Lu(L).PushBoolean(b); }
        public static void Push(IntPtr L, int n) { Lu(L).PushInteger(n); }
        public static void Push(IntPtr L, uint n) { Lu(L).PushInteger(n); }
        public static void Push(IntPtr L, long n) { Lu(L).PushInteger(n); }
        public static void Push(IntPtr L, ulong n) { Lu(L).PushNumber(n); }
        public static void Push(IntPtr L, float n) { PushNumber(L, n); }
        public static void Push(IntPtr L, double n) { PushNumber(L, n); }
        public static void Push(IntPtr L, string str) { if (str == null) Lu(L).PushNil(); else Lu(L).PushString(str); }
        public static void Push(IntPtr L, Type t) { PushObject(L, t); }
        public static void Push(IntPtr L, Enum e) { PushObject(L, e); }
        public static void Push(IntPtr L, LuaBase f) { if (f == null) Lu(L).PushNil(); else f.Push(L); }
        public static void Push(IntPtr L, LuaFunction f) { Push(L, (LuaBase)f); }
        public static void Push(IntPtr L, LuaTable t) { Push(L, (LuaBase)t); }
        public static void Push(IntPtr L, UnityEngine.Object obj) { if (obj == null) Lu(L).PushNil(); else PushObject(L, obj); }
        public static void Push(IntPtr L, object o) { PushVarObject(L, o); }
        public static void Push(IntPtr L, byte[] bytes) { if (bytes == null) Lu(L).PushNil(); else Lu(L).PushBuffer(bytes); }
        public static void Push(IntPtr L, LuaStringBuffer sb) { if (sb == null) Lu(L).PushNil(); else Lu(L).PushBuffer(sb.buffer); }
        /// <summary>
        /// Unlike uLua, which builds a Vector3 through its Lua-side Vector3 class so that the value
        /// carries that class's metatable, this stub pushes a plain table holding only x, y and z.
        /// </summary>
        public static void Push(IntPtr L, Vector3 v)
        {
            Lua l = Lu(L);
            l.CreateTable(0, 3);
            l.PushNumber(v.x); l.SetField(-2, "x");
            l.PushNumber(v.y); l.SetField(-2, "y");
            l.PushNumber(v.z); l.SetField(-2, "z");
        }

        // Whole numbers go as Lua integers, so that Lua prints them as the engine's Lua 5.1 did.
        static void PushNumber(IntPtr L, double d)
        {
            if (Math.Floor(d) == d && Math.Abs(d) < 9007199254740992.0) Lu(L).PushInteger((long)d);
            else Lu(L).PushNumber(d);
        }

        public static void PushVarObject(IntPtr L, object o)
        {
            switch (o)
            {
                case null: Lu(L).PushNil(); break;
                case bool b: Push(L, b); break;
                case string str: Push(L, str); break;
                case byte[] bytes: Push(L, bytes); break;
                case LuaStringBuffer sb: Push(L, sb); break;
                case LuaBase lb: Push(L, lb); break;
                case Vector3 v: Push(L, v); break;
                case UnityEngine.Object u: Push(L, u); break;
                case Enum _: PushObject(L, o); break;
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _: case long _:
                    Lu(L).PushInteger(Convert.ToInt64(o)); break;
                case ulong _: case float _: case double _: case decimal _:
                    PushNumber(L, Convert.ToDouble(o)); break;
                case char c: Lu(L).PushInteger(c); break;
                default: PushObject(L, o); break;
            }
        }

        /// <summary>Pushes the object as userdata; the same object gives the same userdata.</summary>
        public static void PushObject(IntPtr L, object o)
        {
            Lua l = Lu(L);
            if (o == null) { l.PushNil(); return; }
            LuaState s = LuaState.Of(L);
            s.PushRefOn(l, s.cacheRef);
            if (s.ids.TryGetValue(o, out int id))
            {
                if (l.RawGetInteger(-1, id) == LuaType.UserData) { l.Remove(-2); return; }
                l.Pop(1);
            }
            id = ++s.nextId;
            s.objects[id] = o;
            s.ids[o] = id;
            IntPtr block = l.NewUserData(sizeof(int));
            System.Runtime.InteropServices.Marshal.WriteInt32(block, id);
            PushMetatable(s, l, o.GetType());
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, id);
            l.Remove(-2);
        }

        static void PushMetatable(LuaState s, Lua l, Type t)
        {
            if (s.metatables.TryGetValue(t, out int mt)) { s.PushRefOn(l, mt); return; }
            Lua m = s.lua;
            m.NewTable();
            PushClass(s, t); m.SetField(-2, "__cls");
            s.PushRef(s.indexRef); m.SetField(-2, "__index");
            s.PushRef(s.newindexRef); m.SetField(-2, "__newindex");
            m.PushBoolean(true); m.SetField(-2, "__ulua");
            m.PushString("__gc"); s.PushRaw(Collect); m.RawSet(-3);
            m.PushString("__tostring"); s.PushRaw(ToStringMeta); m.RawSet(-3);
            mt = m.Ref(LuaRegistry.Index);
            s.metatables[t] = mt;
            s.PushRefOn(l, mt);
        }

        static int Collect(IntPtr L)
        {
            LuaState s = LuaState.Of(L);
            int id = UserDataId(L, 1);
            if (id != 0 && s.objects.TryGetValue(id, out object o))
            {
                s.objects.Remove(id);
                if (s.ids.TryGetValue(o, out int cur) && cur == id) s.ids.Remove(o);
            }
            return 0;
        }

        static int ToStringMeta(IntPtr L)
        {
            object o = GetLuaObject(L, 1);
            Lu(L).PushString(o == null ? "null" : o.ToString());
            return 1;
        }

        static int UserDataId(IntPtr L, int index)
        {
            Lua l = Lu(L);
            if (l.Type(index) != LuaType.UserData || !l.GetMetaTable(index)) return 0;
            l.GetField(-1, "__ulua");
            bool ours = l.ToBoolean(-1);
            l.Pop(2);
            return ours ? System.Runtime.InteropServices.Marshal.ReadInt32(l.ToUserData(index)) : 0;
        }

        public static void PushArray(IntPtr L, Array array)
        {
            if (array == null) { Lu(L).PushNil(); return; }
            Lua l = Lu(L);
            l.CreateTable(array.Length, 0);
            for (int i = 0; i < array.Length; i++)
            {
                PushVarObject(L, array.GetValue(i));
                l.RawSetInteger(-2, i + 1);
            }
        }

        // ---------------------------------------------------------------- reading values

        static byte[] Bytes(Lua l, int index) { return l.ToBuffer(index, false); }

        static readonly UTF8Encoding strictUtf8 = new UTF8Encoding(false, true);

        /// <summary>A Lua value as C#: numbers as double, text as string (bytes that are no UTF-8 as byte[]).</summary>
        public static object GetVarObject(IntPtr L, int stackPos)
        {
            Lua l = Lu(L);
            switch (l.Type(stackPos))
            {
                case LuaType.Nil: case LuaType.None: return null;
                case LuaType.Boolean: return l.ToBoolean(stackPos);
                case LuaType.Number: return l.ToNumber(stackPos);
                case LuaType.String:
                    byte[] b = Bytes(l, stackPos);
                    try { return strictUtf8.GetString(b); } catch (ArgumentException) { return b; }
                case LuaType.Table: return new LuaTable(LuaState.Of(L), RefValue(l, stackPos));
                case LuaType.Function: return new LuaFunction(LuaState.Of(L), RefValue(l, stackPos));
                case LuaType.UserData:
                    int id = UserDataId(L, stackPos);
                    return id != 0 && LuaState.Of(L).objects.TryGetValue(id, out object o) ? o : null;
                default: return null;
            }
        }
        static int RefValue(Lua l, int index) { l.PushCopy(index); return l.Ref(LuaRegistry.Index); }

        public static object GetLuaObject(IntPtr L, int stackPos) { return GetVarObject(L, stackPos); }

        public static object[] GetParamsObject(IntPtr L, int stackPos, int count)
        {
            var list = new List<object>();
            for (int i = 0; i < count; i++) list.Add(GetVarObject(L, stackPos + i));
            return list.ToArray();
        }

        static object Self(IntPtr L, int stackPos, string type)
        {
            object o = GetLuaObject(L, stackPos);
            if (o == null || o is UnityEngine.Object u && u == null)
                LuaDLL.luaL_error(L, string.Format("attempt to call method of {0} on a nil value", type));
            return o;
        }
        public static object GetNetObjectSelf(IntPtr L, int stackPos, string type) { return Self(L, stackPos, type); }
        public static object GetUnityObjectSelf(IntPtr L, int stackPos, string type) { return Self(L, stackPos, type); }

        public static object GetNetObject(IntPtr L, int stackPos, Type type)
        {
            Lua l = Lu(L);
            if (type.IsEnum && l.Type(stackPos) == LuaType.Number) return Enum.ToObject(type, (long)l.ToNumber(stackPos));
            object o = GetLuaObject(L, stackPos);
            if (o != null && !type.IsInstanceOfType(o))
                LuaDLL.luaL_error(L, string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, type.Name, o.GetType().Name));
            return o;
        }
        public static object GetNetObject<T>(IntPtr L, int stackPos) { return GetNetObject(L, stackPos, typeof(T)); }

        public static UnityEngine.Object GetUnityObject(IntPtr L, int stackPos, Type type)
        {
            object o = GetNetObject(L, stackPos, type);
            return o as UnityEngine.Object;
        }

        public static string GetLuaString(IntPtr L, int stackPos)
        {
            Lua l = Lu(L);
            switch (l.Type(stackPos))
            {
                case LuaType.String: return Encoding.UTF8.GetString(Bytes(l, stackPos));
                case LuaType.Number:
                    double d = l.ToNumber(stackPos);
                    return Math.Floor(d) == d && Math.Abs(d) < 1e15 ? ((long)d).ToString() : d.ToString(System.Globalization.CultureInfo.InvariantCulture);
                case LuaType.Boolean: return l.ToBoolean(stackPos) ? "true" : "false";
                case LuaType.Nil: case LuaType.None: return null;
                default: object o = GetLuaObject(L, stackPos); return o == null ? null : o.ToString();
            }
        }

        public static string GetString(IntPtr L, int stackPos)
        {
            LuaType t = Lu(L).Type(stackPos);
            if (t != LuaType.String && t != LuaType.Number && t != LuaType.Nil && t != LuaType.None)
                LuaDLL.luaL_error(L, string.Format("bad argument #{0} (string expected, got {1})", stackPos, t));
            return GetLuaString(L, stackPos);
        }

        public static double GetNumber(IntPtr L, int stackPos)
        {
            Lua l = Lu(L);
            if (l.Type(stackPos) == LuaType.Number) return l.ToNumber(stackPos);
            if (l.Type(stackPos) == LuaType.String && double.TryParse(GetLuaString(L, stackPos), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d)) return d;
            LuaDLL.luaL_error(L, string.Format("bad argument #{0} (number expected, got {1})", stackPos, l.TypeName(stackPos)));
            return 0;
        }

        public static bool GetBoolean(IntPtr L, int stackPos) { return Lu(L).ToBoolean(stackPos); }

        public static LuaFunction GetLuaFunction(IntPtr L, int stackPos)
        {
            Lua l = Lu(L);
            LuaType t = l.Type(stackPos);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t != LuaType.Function) LuaDLL.luaL_error(L, string.Format("bad argument #{0} (function expected, got {1})", stackPos, t));
            return new LuaFunction(LuaState.Of(L), RefValue(l, stackPos));
        }

        public static LuaTable GetLuaTable(IntPtr L, int stackPos)
        {
            Lua l = Lu(L);
            LuaType t = l.Type(stackPos);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t != LuaType.Table) LuaDLL.luaL_error(L, string.Format("bad argument #{0} (table expected, got {1})", stackPos, t));
            return new LuaTable(LuaState.Of(L), RefValue(l, stackPos));
        }

        public static LuaStringBuffer GetStringBuffer(IntPtr L, int stackPos)
        {
            Lua l = Lu(L);
            if (l.Type(stackPos) == LuaType.Nil) return null;
            if (l.Type(stackPos) != LuaType.String) LuaDLL.luaL_error(L, string.Format("bad argument #{0} (string expected, got {1})", stackPos, l.TypeName(stackPos)));
            return new LuaStringBuffer(Bytes(l, stackPos));
        }

        /// <summary>A Vector3 from a table with x, y, z, or from a Vector3 handed to Lua as an object.</summary>
        public static Vector3 GetVector3(IntPtr L, int stackPos)
        {
            Lua l = Lu(L);
            if (l.Type(stackPos) == LuaType.Table)
            {
                int top = l.GetTop();
                l.PushCopy(stackPos);
                float F(string k) { l.PushString(k); l.RawGet(-2); float v = (float)l.ToNumber(-1); l.Pop(1); return v; }
                Vector3 v3 = new Vector3(F("x"), F("y"), F("z"));
                l.SetTop(top);
                return v3;
            }
            if (GetLuaObject(L, stackPos) is Vector3 v) return v;
            LuaDLL.luaL_error(L, string.Format("bad argument #{0} (Vector3 expected)", stackPos));
            return Vector3.zero;
        }

        /// <summary>A number array from a table; for bytes, a Lua string gives its bytes.</summary>
        public static T[] GetArrayNumber<T>(IntPtr L, int stackPos)
        {
            Lua l = Lu(L);
            if (typeof(T) == typeof(byte) && l.Type(stackPos) == LuaType.String) return (T[])(object)Bytes(l, stackPos);
            if (l.Type(stackPos) == LuaType.Nil) return null;
            if (l.Type(stackPos) != LuaType.Table) LuaDLL.luaL_error(L, string.Format("bad argument #{0} (table expected)", stackPos));
            int n = (int)l.RawLen(stackPos);
            T[] a = new T[n];
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(stackPos, i + 1);
                a[i] = (T)Convert.ChangeType(l.ToNumber(-1), typeof(T));
                l.Pop(1);
            }
            return a;
        }

        public static T[] GetArrayObject<T>(IntPtr L, int stackPos)
        {
            Lua l = Lu(L);
            if (l.Type(stackPos) == LuaType.Nil) return null;
            if (l.Type(stackPos) != LuaType.Table) LuaDLL.luaL_error(L, string.Format("bad argument #{0} (table expected)", stackPos));
            int n = (int)l.RawLen(stackPos);
            T[] a = new T[n];
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(stackPos, i + 1);
                a[i] = (T)GetVarObject(L, l.GetTop());
                l.Pop(1);
            }
            return a;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lu(L).GetTop();
            if (n != count) LuaDLL.luaL_error(L, string.Format("no overload for method takes '{0}' arguments", n));
        }

        /// <summary>Whether the arguments from begin on match the types.</summary>
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            Lua l = Lu(L);
            for (int i = 0; i < types.Length; i++)
            {
                int pos = begin + i;
                Type t = types[i];
                LuaType lt = l.Type(pos);
                bool ok;
                if (t == typeof(string)) ok = lt == LuaType.String || lt == LuaType.Nil;
                else if (t == typeof(bool)) ok = lt == LuaType.Boolean;
                else if (t.IsPrimitive || t == typeof(decimal)) ok = lt == LuaType.Number;
                else if (t.IsEnum) ok = lt == LuaType.Number || t.IsInstanceOfType(GetLuaObject(L, pos));
                else if (t == typeof(LuaFunction)) ok = lt == LuaType.Function || lt == LuaType.Nil;
                else if (t == typeof(LuaTable)) ok = lt == LuaType.Table || lt == LuaType.Nil;
                else if (t == typeof(object)) ok = true;
                else ok = lt == LuaType.Nil || lt == LuaType.UserData && t.IsInstanceOfType(GetLuaObject(L, pos));
                if (!ok) return false;
            }
            return true;
        }
    }

    /// <summary>The few Lua C API calls the wraps make directly.</summary>
    public static class LuaDLL
    {
        /// <summary>Raises a Lua error with the message; a Lua pcall catches it.</summary>
        public static int luaL_error(IntPtr L, string message) { throw new LuaScriptException(message); }
        public static LuaTypes lua_type(IntPtr L, int index) { return (LuaTypes)(int)Lua.FromIntPtr(L).Type(index); }
        public static int lua_gettop(IntPtr L) { return Lua.FromIntPtr(L).GetTop(); }
        public static void lua_settop(IntPtr L, int top) { Lua.FromIntPtr(L).SetTop(top); }
        public static double lua_tonumber(IntPtr L, int index) { return Lua.FromIntPtr(L).ToNumber(index); }
        public static void lua_pushnumber(IntPtr L, double n) { Lua.FromIntPtr(L).PushNumber(n); }
        public static void lua_pushstring(IntPtr L, string s) { Lua.FromIntPtr(L).PushString(s); }
        public static void lua_pushlstring(IntPtr L, byte[] str, int size)
        {
            byte[] b = new byte[size];
            Array.Copy(str, b, size);
            Lua.FromIntPtr(L).PushBuffer(b);
        }
        public static void lua_pushnil(IntPtr L) { Lua.FromIntPtr(L).PushNil(); }
    }
}
