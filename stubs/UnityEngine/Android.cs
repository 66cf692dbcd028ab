/*
 * Stand-in for the Unity engine's Android bridge. There is no Java here: every call is logged and
 * recorded (class, method, arguments). A call that returns a value answers from the data folder's
 * android.json when there is one (a JSON object: method name -> value, converted to the call's
 * type), else the default value of its type. Nothing ever calls back, so a payment's result never
 * comes and a purchase stays unpaid. A test can read the record, or make the bridge fail, through
 * AndroidBridge.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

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
            Debug.Log("AndroidJavaObject " + cls + "." + method + "(" + string.Join(", ", args ?? new object[0]) + ")");
            lock (Calls) Calls.Add(new Call { Class = cls, Method = method, Args = args });
            if (Failure != null) throw Failure;
        }

        // The answer to the method in persistentDataPath/android.json, if the file names it.
        internal static bool Answer<T>(string method, out T value)
        {
            value = default(T);
            string file = Path.Combine(Application.persistentDataPath, "android.json");
            var answers = File.Exists(file) ? MiniJSON.Json.Deserialize(File.ReadAllText(file)) as Dictionary<string, object> : null;
            if (answers == null || !answers.TryGetValue(method, out object v)) return false;
            value = (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
            return true;
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; AndroidBridge.Record(className, "<init>", args); }
        public void Call(string methodName, params object[] args) { AndroidBridge.Record(className, methodName, args); }
        public T Call<T>(string methodName, params object[] args) { AndroidBridge.Record(className, methodName, args); return Default<T>(methodName); }
        public void CallStatic(string methodName, params object[] args) { AndroidBridge.Record(className, methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { AndroidBridge.Record(className, methodName, args); return Default<T>(methodName); }
        public T Get<T>(string fieldName) { return Default<T>(fieldName); }
        public T GetStatic<T>(string fieldName) { AndroidBridge.Record(className, fieldName, new object[0]); return Default<T>(fieldName); }

        T Default<T>(string name)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "$instance");
            if (AndroidBridge.Answer(name, out T answer)) return answer;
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
