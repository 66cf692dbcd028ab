/*
 * Starts the Lua side: takes the Lua manager that StartUpCommand registered, binds the C# types
 * to it and runs the entry script from the data folder.
 */
using System.IO;
using UnityEngine;
using LuaInterface;

namespace SimpleFramework.Manager
{
    public class GameManager : MonoBehaviour
    {
        private LuaScriptMgr uluaMgr;
        // DelegateFactory's table is static and takes one Register a process.
        private static bool delegatesRegistered;

        public delegate void UncompressDelegate(string name, int count, int index);
        public delegate void UpdataDelegate(int state);
        /// <summary>Told each file extracted from the content folder.</summary>
        public UncompressDelegate uncompressDelegate;
        /// <summary>Told the update state: 1 checking, 2 loading, 400 failed.</summary>
        public UpdataDelegate updataDelegate;
        public bool gameNoUpdate;
        public bool updateCheckFalid;
        public bool checknetworksuccess;

        void Awake()
        {
            if (Loom.Current == null) gameObject.AddComponent<Loom>();
        }

        void Start()
        {
            uluaMgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
            uluaMgr.Start();
            if (!delegatesRegistered)
            {
                DelegateFactory.Register(uluaMgr.lua.L);
                delegatesRegistered = true;
            }
            string entry = Util.DataPath + "lua/" + AppConst.LuaEntry + ".lua";
            if (!File.Exists(entry))
            {
                Debug.LogWarning("No Lua entry script at " + entry);
                return;
            }
            try
            {
                uluaMgr.DoFile(AppConst.LuaEntry);
                // The sound resources, which a scene set off in the engine.
                if (File.Exists(Util.DataPath + "lua/Sound/SoundResourceHelp.lua")) SoundResourceManager.Instance.InitBasePage();
            }
            catch (LuaScriptException e)
            {
                Debug.LogError(e.Message);
            }
        }

        public void ResourceUpdadeSuccess()
        {
            updateCheckFalid = false;
            if (updataDelegate != null) updataDelegate(2);
        }

        public void OnUpdateFailed(string file)
        {
            updateCheckFalid = true;
            Debug.LogWarning("Update failed " + file);
            if (updataDelegate != null) updataDelegate(400);
        }

        public LuaScriptMgr GetLuaScriptMgr()
        {
            if (uluaMgr == null) uluaMgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
            return uluaMgr;
        }
    }
}
