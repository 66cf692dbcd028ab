/*
 * Paths and helpers: the data folder (where Lua, bundles and downloads live) and the content
 * folder (what the application ships), each ending in "/".
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace SimpleFramework
{
    public class Util
    {
        public static string DataPath
        {
            get { return Application.persistentDataPath + "/"; }
        }

        /// <summary>The MD5 of a file's bytes, as 32 lower-case hex digits.</summary>
        public static string md5file(string file)
        {
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(fs);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++) sb.Append(hash[i].ToString("x2"));
                return sb.ToString();
            }
        }

        public static string AppContentPath()
        {
            return Application.streamingAssetsPath + "/";
        }

        /// <summary>The prefab of that name in the bundle, or null.</summary>
        public static GameObject LoadAsset(AssetBundle bundle, string name)
        {
            return bundle.Load(name, typeof(GameObject)) as GameObject;
        }
    }
}
