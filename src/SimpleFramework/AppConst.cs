/*
 * Application settings. UpdateMode and the update addresses come from the environment, so a run
 * points them at this machine.
 */
using System;

namespace SimpleFramework
{
    public class AppConst
    {
        static string Setting(string name, string fallback)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? fallback : v;
        }

        /// <summary>The Lua entry script, in the data folder's lua/ folder.</summary>
        public const string LuaEntry = "main";

        /// <summary>Whether the resource hot update runs at the start.</summary>
        public static bool UpdateMode = Setting("GAME_UPDATE_MODE", "false") == "true";

        /// <summary>The file list the update downloads.</summary>
        public static string UpdateUrl = Setting("GAME_UPDATE_URL", "http://127.0.0.1:8080/flist.txt");

        /// <summary>The resource version the update expects the file list to carry.</summary>
        public static long CoreVersion = long.Parse(Setting("GAME_CORE_VERSION", "1"));
    }
}
