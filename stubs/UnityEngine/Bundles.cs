/*
 * Stand-in for the Unity engine's AssetBundle, AssetBundleRequest, WWW.assetBundle and Resources.
 * A bundle is UTF-8 text, one item a line ("#" starts a comment line):
 *
 *   prefab NAME : Type Type     a prefab, a GameObject named NAME with components of those types
 *     CHILD : Type              a child GameObject, indented two spaces more than its parent
 *     .Type.member = VALUE      a field or property of the component Type of the object above
 *   text NAME                   a TextAsset; each following line "|..." is one line of its text
 *
 * VALUE "@a/b" is the object at that path below the prefab ("@" the prefab itself): the
 * GameObject, its Transform or its component of the member's type; "new Type" is a new object of
 * that type (an asset, e.g. a Material), "new Type NAME" one named NAME; a List or array member
 * takes comma-separated values; a Vector2 or Vector3 member takes "(x y)" or "(x y z)" (e.g.
 * ".Transform.localPosition = (0 -50 0)"); "{a=VALUE b=VALUE}" is a new object of a plain serialized
 * class with those fields (e.g. ".SpawnManager.caches = {prefab=@Pool/Bullet cacheSize=4}");
 * other text is converted to the member's type.
 * The first item is mainAsset. Prefabs wait under an inactive holder, so they get no messages
 * and GameObject.Find does not see them; Instantiate gives active copies.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public partial class AssetBundle : Object
    {
        readonly List<Object> assets = new List<Object>();
        GameObject holder;

        public Object mainAsset { get { return assets.Count > 0 ? assets[0] : null; } }

        /// <summary>The bundle in the text format above, or null (with an error) for bytes that are not.</summary>
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            var bundle = new AssetBundle();
            bundle.holder = new GameObject("AssetBundle");
            bundle.holder.SetActive(false);
            try { bundle.Parse(Encoding.UTF8.GetString(binary ?? new byte[0])); }
            catch (Exception e)
            {
                Debug.LogError("AssetBundle: " + e.Message);
                bundle.Unload(true);
                return null;
            }
            return bundle;
        }

        public Object Load(string name) { return Load(name, typeof(Object)); }
        public Object Load(string name, Type type) { return assets.FirstOrDefault(a => a && a.name == name && type.IsInstanceOfType(a)); }
        public AssetBundleRequest LoadAsync(string name, Type type) { return new AssetBundleRequest { asset = Load(name, type), isDone = true }; }

        /// <summary>Frees the bundle; with true, also destroys what was loaded from it.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object a in assets) if (!(a is GameObject)) DestroyImmediate(a);
                DestroyImmediate(holder);
            }
            assets.Clear();
        }

        void Parse(string source)
        {
            string[] lines = source.Replace("\r", "").Split('\n');
            var members = new List<(GameObject root, Component comp, string member, string value)>();
            var stack = new List<GameObject>();
            GameObject root = null;
            TextAsset text = null;
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n], item = line.Trim();
                if (text != null && item.StartsWith("|")) { text.bytes = text.bytes.Concat(Encoding.UTF8.GetBytes((text.bytes.Length > 0 ? "\n" : "") + item.Substring(1))).ToArray(); continue; }
                text = null;
                if (item.Length == 0 || item.StartsWith("#")) continue;
                int depth = (line.Length - line.TrimStart(' ').Length) / 2;
                if (depth == 0 && item.StartsWith("text "))
                {
                    text = new TextAsset { name = item.Substring(5).Trim() };
                    assets.Add(text);
                }
                else if (depth == 0 && item.StartsWith("prefab "))
                {
                    root = NewObject(item.Substring(7), holder.transform, n);
                    stack.Clear(); stack.Add(root);
                    assets.Add(root);
                }
                else if (root == null) throw new FormatException("line " + (n + 1) + ": no prefab above");
                else if (item.StartsWith("."))
                {
                    string[] kv = item.Substring(1).Split(new[] { '=' }, 2);
                    // the type may carry its namespace: the member is after the last dot
                    int dot = kv[0].LastIndexOf('.');
                    string[] tm = { kv[0].Substring(0, Math.Max(dot, 0)).Trim(), kv[0].Substring(dot + 1).Trim() };
                    GameObject owner = stack[stack.Count - 1];
                    Component comp = kv.Length == 2 && dot > 0 ? owner.GetComponent(tm[0]) : null;
                    if (comp == null) throw new FormatException("line " + (n + 1) + ": no component " + tm[0] + " on " + owner.name);
                    members.Add((root, comp, tm[1], kv[1].Trim()));
                }
                else
                {
                    if (depth < 1 || depth > stack.Count) throw new FormatException("line " + (n + 1) + ": bad indent");
                    stack.RemoveRange(depth, stack.Count - depth);
                    stack.Add(NewObject(item, stack[depth - 1].transform, n));
                }
            }
            foreach (var m in members) SetMember(m.root, m.comp, m.member, m.value);
        }

        static GameObject NewObject(string item, Transform parent, int n)
        {
            string[] parts = item.Split(new[] { ':' }, 2);
            var go = new GameObject(parts[0].Trim());
            go.transform.SetParent(parent, false);
            if (parts.Length == 2)
                foreach (string typeName in parts[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Type t = Component.FindType(typeName);
                    if (t == null || !typeof(Component).IsAssignableFrom(t)) throw new FormatException("line " + (n + 1) + ": no component type " + typeName);
                    go.AddComponent(t);
                }
            return go;
        }

        static void SetMember(GameObject root, Component comp, string member, string value)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo f = null; PropertyInfo p = null;
            for (Type t = comp.GetType(); t != null && f == null && p == null; t = t.BaseType)
            {
                f = t.GetField(member, all | BindingFlags.DeclaredOnly);
                p = f == null ? t.GetProperty(member, all | BindingFlags.DeclaredOnly) : null;
            }
            if (f == null && p == null) throw new FormatException(comp.GetType().Name + " has no member " + member);
            Type type = f != null ? f.FieldType : p.PropertyType;
            object v = Value(root, type, value);
            if (f != null) f.SetValue(comp, v); else p.SetValue(comp, v);
        }

        static object Value(GameObject root, Type type, string value)
        {
            object v;
            if (type.IsArray || type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type e = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(e));
                foreach (string item in value.Split(',')) list.Add(Value(root, e, item.Trim()));
                v = list;
                if (type.IsArray) { Array a = Array.CreateInstance(e, list.Count); list.CopyTo(a, 0); v = a; }
            }
            else if (type == typeof(Vector2) || type == typeof(Vector3))
            {
                float[] n = value.Trim('(', ')').Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                v = type == typeof(Vector2) ? new Vector2(n[0], n[1]) : (object)new Vector3(n[0], n[1], n[2]);
            }
            else if (value.StartsWith("@"))
            {
                Transform at = value.Length == 1 ? root.transform : root.transform.Find(value.Substring(1));
                if (at == null) throw new FormatException("no object " + value + " in " + root.name);
                v = type == typeof(GameObject) ? at.gameObject : type == typeof(Transform) ? at : (object)at.gameObject.GetComponent(type);
            }
            else if (value.StartsWith("new "))
            {
                string[] tn = value.Substring(4).Trim().Split(new[] { ' ' }, 2);
                v = Activator.CreateInstance(Component.FindType(tn[0]), true);
                if (tn.Length == 2) ((Object)v).name = tn[1].Trim();
            }
            else if (value.StartsWith("{"))
            {
                v = Activator.CreateInstance(type, true);
                foreach (string pair in value.Trim('{', '}').Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    FieldInfo f = type.GetField(kv[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (f == null) throw new FormatException(type.Name + " has no field " + kv[0]);
                    f.SetValue(v, Value(root, f.FieldType, kv[1]));
                }
            }
            else if (type.IsEnum) v = Enum.Parse(type, value);
            else v = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return v;
        }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public partial class WWW
    {
        AssetBundle bundle;
        /// <summary>The downloaded bytes as a bundle (the same one on each read), null on an error.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && isDone && error == null) bundle = AssetBundle.CreateFromMemoryImmediate(bytes);
                return bundle;
            }
        }
    }

    public static partial class Resources
    {
        // Assets here are plain objects that the runtime frees once unused: nothing is left to do.
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
    }
}
