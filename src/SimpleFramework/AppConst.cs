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
    }
}
