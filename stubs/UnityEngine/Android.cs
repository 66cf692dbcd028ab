/*
 * Stand-in for the Unity engine's Android bridge. There is no Java here: every call is recorded
 * (class, method, arguments) and answers the default value of its type. A test can read the
 * record, or make the bridge fail, through AndroidBridge.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class AndroidBridge
    {
        public struct Call { public string Class, Method; public object[] Args; }
        public static readonly List<Call> Calls = new List<Call>();
        /// <summary>When set, every call throws this, as a failing Java call would.</summary>
        public static Exception Failure;
        internal static void Record(string cls, string method, object[] args)
        {
            lock (Calls) Calls.Add(new Call { Class = cls, Method = method, Args = args });
            if (Failure != null) throw Failure;
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; AndroidBridge.Record(className, "<init>", args); }
        public void Call(string methodName, params object[] args) { AndroidBridge.Record(className, methodName, args); }
        public T Call<T>(string methodName, params object[] args) { AndroidBridge.Record(className, methodName, args); return Default<T>(); }
        public void CallStatic(string methodName, params object[] args) { AndroidBridge.Record(className, methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { AndroidBridge.Record(className, methodName, args); return Default<T>(); }
        public T Get<T>(string fieldName) { return Default<T>(); }
        public T GetStatic<T>(string fieldName) { AndroidBridge.Record(className, fieldName, new object[0]); return Default<T>(); }

        T Default<T>()
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "$instance");
            if (typeof(T) == typeof(string)) return (T)(object)"";
            return default(T);
        }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
