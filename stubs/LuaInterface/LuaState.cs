/*
 * Stand-in for the uLua layer's Lua state, functions and tables, doing the real work on a KeraLua
 * (Lua 5.4) state. C# callbacks never unwind through Lua: an error in one is handed back as a
 * marked value, and a small Lua guard around every registered function raises it as a Lua error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        const string Boot = @"
local ERR, classes, log = ...
local getmetatable, rawget, rawset, error, type, tostring, select = getmetatable, rawget, rawset, error, type, tostring, select
local function chk(...)
    local a = ...
    if a == ERR then local _, m = ... error(m, 2) end
    return ...
end
local function guard(f) return function(...) return chk(f(...)) end end
local function index(self, k)
    local cls = getmetatable(self).__cls
    while cls do
        local m = rawget(cls.methods, k)
        if m ~= nil then return m end
        local g = cls.getters[k]
        if g then return g(self, k) end
        cls = classes[cls.base]
    end
    return nil
end
local function newindex(self, k, v)
    local cls = getmetatable(self).__cls
    while cls do
        local s = cls.setters[k]
        if s then s(self, k, v) return end
        cls = classes[cls.base]
    end
    if type(self) == 'table' then rawset(self, k, v)
    else error('field or property ' .. tostring(k) .. ' does not exist', 2) end
end
local function ensure(key, base)
    local cls = classes[key]
    if not cls then cls = { methods = {}, getters = {}, setters = {}, base = base }; classes[key] = cls end
    return cls
end
local function getpath(path)
    local v = _G
    for part in path:gmatch('[^%.]+') do
        local t = type(v)
        if t ~= 'table' and t ~= 'userdata' then return nil end
        v = v[part]
    end
    return v
end
local function setpath(path, value)
    local v, last = _G, nil
    for part in path:gmatch('[^%.]+') do
        if last then
            local n = v[last]
            if n == nil then n = {}; v[last] = n end
            v = n
        end
        last = part
    end
    v[last] = value
end
print = function(...)
    local n = select('#', ...)
    local t = { ... }
    for i = 1, n do t[i] = tostring(t[i]) end
    log(table.concat(t, '\t', 1, n))
end
return guard, index, newindex, ensure, getpath, setpath
";
        internal static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly List<KeraLua.LuaFunction> keepAlive = new List<KeraLua.LuaFunction>();

        public IntPtr L;
        internal readonly Lua lua;
        internal int errRef, classesRef, cacheRef, guardRef, indexRef, newindexRef, ensureRef, getpathRef, setpathRef, tracebackRef;
        internal readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        internal readonly Dictionary<object, int> ids = new Dictionary<object, int>(new IdentityComparer());
        internal readonly Dictionary<Type, int> metatables = new Dictionary<Type, int>();
        internal readonly HashSet<Type> classesMade = new HashSet<Type>();
        internal int nextId;

        sealed class IdentityComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return a is Enum || a is Type ? a.Equals(b) : ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return o is Enum || o is Type ? o.GetHashCode() : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            L = lua.Handle;
            lock (states) states[L] = this;

            lua.NewTable(); errRef = lua.Ref(LuaRegistry.Index);
            lua.NewTable(); classesRef = lua.Ref(LuaRegistry.Index);
            lua.NewTable(); lua.NewTable(); lua.PushString("v"); lua.SetField(-2, "__mode"); lua.SetMetaTable(-2);
            cacheRef = lua.Ref(LuaRegistry.Index);

            lua.LoadString(Boot, "=boot");
            PushRef(errRef); PushRef(classesRef); PushRaw(Log);
            if (lua.PCall(3, 6, 0) != LuaStatus.OK) throw new LuaScriptException(lua.ToString(-1, false));
            setpathRef = lua.Ref(LuaRegistry.Index); getpathRef = lua.Ref(LuaRegistry.Index);
            ensureRef = lua.Ref(LuaRegistry.Index); newindexRef = lua.Ref(LuaRegistry.Index);
            indexRef = lua.Ref(LuaRegistry.Index); guardRef = lua.Ref(LuaRegistry.Index);
            lua.GetGlobal("debug"); lua.GetField(-1, "traceback"); tracebackRef = lua.Ref(LuaRegistry.Index); lua.Pop(1);

            string data = Application.persistentDataPath;
            lua.GetGlobal("package");
            lua.PushString(data + "/lua/?.lua;" + data + "/?.lua");
            lua.SetField(-2, "path");
            lua.Pop(1);
        }

        internal static LuaState Of(IntPtr L)
        {
            lock (states)
            {
                if (states.TryGetValue(L, out LuaState s)) return s;
                IntPtr main = Lua.FromIntPtr(L).MainThread.Handle;
                return states[main];
            }
        }

        static int Log(IntPtr L)
        {
            UnityEngine.Debug.Log(LuaScriptMgr.GetLuaString(L, 1));
            return 0;
        }

        internal void PushRef(int reference) { lua.RawGetInteger(LuaRegistry.Index, reference); }

        /// <summary>Pushes a C# callback as a Lua function without the error guard.</summary>
        internal void PushRaw(LuaCSFunction f)
        {
            KeraLua.LuaFunction k = (IntPtr state) =>
            {
                try { return f(state); }
                catch (Exception e)
                {
                    Lua l = Lua.FromIntPtr(state);
                    LuaState s = Of(state);
                    s.PushRefOn(l, s.errRef);
                    l.PushString(e is LuaScriptException ? e.Message : e.GetType().Name + ": " + e.Message);
                    if (!(e is LuaScriptException)) UnityEngine.Debug.LogException(e);
                    return 2;
                }
            };
            lock (keepAlive) keepAlive.Add(k);
            lua.PushCFunction(k);
        }
        internal void PushRefOn(Lua l, int reference) { l.RawGetInteger(LuaRegistry.Index, reference); }

        /// <summary>Pushes a C# callback as a Lua function whose errors are raised as Lua errors.</summary>
        internal void PushGuarded(LuaCSFunction f)
        {
            PushRef(guardRef);
            PushRaw(f);
            lua.Call(1, 1);
        }

        static string FindFile(string name)
        {
            if (File.Exists(name)) return name;
            string data = Application.persistentDataPath;
            string n = name.EndsWith(".lua") ? name.Substring(0, name.Length - 4) : name;
            foreach (string candidate in new[] { n, n.Replace('.', '/') })
                foreach (string dir in new[] { data + "/lua/", data + "/" })
                    if (File.Exists(dir + candidate + ".lua")) return dir + candidate + ".lua";
            return null;
        }

        public object[] DoFile(string fileName)
        {
            string path = FindFile(fileName);
            if (path == null) throw new LuaScriptException("cannot open " + fileName);
            return DoBuffer(File.ReadAllBytes(path), "@" + path);
        }

        public object[] DoString(string chunk) { return DoBuffer(Encoding.UTF8.GetBytes(chunk), "=chunk"); }

        object[] DoBuffer(byte[] bytes, string chunkName)
        {
            int oldTop = lua.GetTop();
            PushRef(tracebackRef);
            if (lua.LoadBuffer(bytes, chunkName) != LuaStatus.OK)
            {
                string err = lua.ToString(-1, false);
                lua.SetTop(oldTop);
                throw new LuaScriptException(err);
            }
            return CallAt(oldTop, 0);
        }

        /// <summary>Calls the function above the traceback at oldTop+1 with nargs arguments.</summary>
        internal object[] CallAt(int oldTop, int nargs)
        {
            if (lua.PCall(nargs, -1, oldTop + 1) != LuaStatus.OK)
            {
                string err = lua.ToString(-1, false);
                lua.SetTop(oldTop);
                throw new LuaScriptException(err);
            }
            int n = lua.GetTop() - oldTop - 1;
            object[] results = new object[n];
            for (int i = 0; i < n; i++) results[i] = LuaScriptMgr.GetVarObject(L, oldTop + 2 + i);
            lua.SetTop(oldTop);
            return results;
        }

        /// <summary>Pushes the value at a dotted path of globals (nil when a part is missing).</summary>
        internal bool PushPath(string path)
        {
            int oldTop = lua.GetTop();
            PushRef(getpathRef);
            lua.PushString(path);
            if (lua.PCall(1, 1, 0) != LuaStatus.OK) { lua.SetTop(oldTop); lua.PushNil(); return false; }
            return true;
        }

        public object this[string fullPath]
        {
            get
            {
                lock (EngineLoop.FrameLock)
                {
                    int oldTop = lua.GetTop();
                    PushPath(fullPath);
                    object o = LuaScriptMgr.GetVarObject(L, -1);
                    lua.SetTop(oldTop);
                    return o;
                }
            }
            set
            {
                lock (EngineLoop.FrameLock)
                {
                    int oldTop = lua.GetTop();
                    PushRef(setpathRef);
                    lua.PushString(fullPath);
                    LuaScriptMgr.PushVarObject(L, value);
                    lua.PCall(2, 0, 0);
                    lua.SetTop(oldTop);
                }
            }
        }

        public LuaFunction GetFunction(string fullPath) { return this[fullPath] as LuaFunction; }
        public LuaTable GetTable(string fullPath) { return this[fullPath] as LuaTable; }

        public void Dispose()
        {
            lock (states) states.Remove(L);
            lua.Dispose();
            L = IntPtr.Zero;
        }
    }

    public class LuaBase : IDisposable
    {
        protected internal int reference;
        protected internal LuaState state;
        internal LuaBase(LuaState state, int reference) { this.state = state; this.reference = reference; }
        internal void Push(IntPtr L) { Lua.FromIntPtr(L).RawGetInteger(LuaRegistry.Index, reference); }
        public IntPtr GetLuaState() { return state.L; }
        public virtual void Dispose()
        {
            if (reference != 0 && state.L != IntPtr.Zero) state.lua.Unref(LuaRegistry.Index, reference);
            reference = 0;
        }
        public override bool Equals(object o)
        {
            if (!(o is LuaBase b) || b.state != state) return false;
            Lua l = state.lua;
            Push(state.L); b.Push(state.L);
            bool same = l.RawEqual(-1, -2);
            l.Pop(2);
            return same;
        }
        public override int GetHashCode() { return reference; }
    }

    public class LuaFunction : LuaBase
    {
        internal LuaFunction(LuaState state, int reference) : base(state, reference) { }

        public object[] Call(params object[] args)
        {
            lock (EngineLoop.FrameLock)
            {
                int top = BeginPCall();
                if (args != null) foreach (object a in args) LuaScriptMgr.PushVarObject(state.L, a);
                return state.CallAt(top, args == null ? 0 : args.Length);
            }
        }
        public object[] Call() { return Call(new object[0]); }

        /// <summary>Pushes the traceback and the function; gives the top to hand to PCall and EndPCall.</summary>
        public int BeginPCall()
        {
            int oldTop = state.lua.GetTop();
            state.PushRef(state.tracebackRef);
            Push(state.L);
            return oldTop;
        }
        public bool PCall(int oldTop, int args)
        {
            if (state.lua.PCall(args, -1, oldTop + 1) != LuaStatus.OK)
            {
                string err = state.lua.ToString(-1, false);
                state.lua.SetTop(oldTop);
                throw new LuaScriptException(err);
            }
            return true;
        }
        public void EndPCall(int oldTop) { state.lua.SetTop(oldTop); }
    }

    public class LuaTable : LuaBase, IEnumerable
    {
        internal LuaTable(LuaState state, int reference) : base(state, reference) { }

        public object this[string field] { get { return Get(field); } set { Set(field, value); } }
        public object this[int index] { get { return Get(index); } set { Set(index, value); } }

        /// <summary>
        /// Reads with a raw get and a single key, so the table's __index metamethod is never
        /// consulted and a dotted string such as "a.b" is looked up as one literal key;
        /// LuaInterface's LuaTable indexer reads through lua_gettable and splits a dotted field
        /// into a path.
        /// </summary>
        object Get(object key)
        {
            Lua l = state.lua;
            int oldTop = l.GetTop();
            Push(state.L);
            LuaScriptMgr.PushVarObject(state.L, key);
            l.RawGet(-2);
            object o = LuaScriptMgr.GetVarObject(state.L, -1);
            l.SetTop(oldTop);
            return o;
        }
        /// <summary>
        /// Writes with a raw set, so a __newindex metamethod on the table is skipped, whereas
        /// LuaInterface's LuaTable indexer writes through lua_settable, which honours it.
        /// </summary>
        void Set(object key, object value)
        {
            Lua l = state.lua;
            int oldTop = l.GetTop();
            Push(state.L);
            LuaScriptMgr.PushVarObject(state.L, key);
            LuaScriptMgr.PushVarObject(state.L, value);
            l.RawSet(-3);
            l.SetTop(oldTop);
        }
        public int Count
        {
            get { Push(state.L); int n = (int)state.lua.RawLen(-1); state.lua.Pop(1); return n; }
        }

        /// <summary>The table's pairs as DictionaryEntry; a string that is no UTF-8 text comes as byte[].</summary>
        public IEnumerator GetEnumerator()
        {
            var entries = new List<DictionaryEntry>();
            Lua l = state.lua;
            int oldTop = l.GetTop();
            Push(state.L);
            l.PushNil();
            while (l.Next(-2))
            {
                entries.Add(new DictionaryEntry(LuaScriptMgr.GetVarObject(state.L, -2), LuaScriptMgr.GetVarObject(state.L, -1)));
                l.Pop(1);
            }
            l.SetTop(oldTop);
            return entries.GetEnumerator();
        }

        public object[] ToArray()
        {
            int n = Count;
            object[] a = new object[n];
            for (int i = 0; i < n; i++) a[i] = this[i + 1];
            return a;
        }
    }
}
