/*
 * Starts the Lua side: takes the Lua manager that StartUpCommand registered, binds the C# types
 * to it and runs the entry script from the data folder.
 */
using System.Collections;
using System.IO;
using System.Linq;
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
            // The HTTP side a scene holds: the mediator, the request pool and its GameHttp components.
            GameObject http = new GameObject("GameHttpRequest");
            http.AddComponent<LuaHttpMediator>();
            GameHttpRequest request = http.AddComponent<GameHttpRequest>();
            for (int i = 0; i < request.MaxRequestCount; i++) request.mGameHttpList.Add(http.AddComponent<GameHttp>());
        }

        void Start()
        {
            uluaMgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
            uluaMgr.Start();
            LuaBinder.Bind(uluaMgr.lua.L);
            if (!delegatesRegistered)
            {
                DelegateFactory.Register(uluaMgr.lua.L);
                delegatesRegistered = true;
            }
            StartCoroutine(OnStartResource());
        }

        /// <summary>
        /// At the first start extracts lua/ from the content folder, runs the entry script (which may open the
        /// main-load page, whose panel then shows the extraction of the rest), then the sound resources and the update check.
        /// </summary>
        IEnumerator OnStartResource()
        {
            bool firstStart = IsFirstStart();
            if (firstStart) yield return StartCoroutine(OnExtractResource(true));
            bool entryRan = RunEntry();
            if (firstStart)
            {
                // the main-load page's panel hooks on in its Start
                while (uncompressDelegate == null && GameObject.Find("MainLoadPageStack") != null) yield return null;
                yield return StartCoroutine(OnExtractResource(false));
            }
            // The sound resources, which a scene set off in the engine.
            try { if (entryRan && File.Exists(Util.DataPath + "lua/Sound/SoundResourceHelp.lua")) SoundResourceManager.Instance.InitBasePage(); }
            catch (LuaScriptException e) { Debug.LogError(e.Message); }
            if (AppConst.UpdateMode && updataDelegate != null) updataDelegate(1);
            // without the update, a panel that showed the extraction goes on loading
            else if (firstStart && updataDelegate != null) updataDelegate(2);
            yield return StartCoroutine(OnUpdateResource());
        }

        // The first start: the data folder has no file list yet and the content folder is another one.
        bool IsFirstStart()
        {
            string resPath = Util.AppContentPath();
            return Directory.Exists(resPath) && Path.GetFullPath(resPath) != Path.GetFullPath(Util.DataPath)
                && !File.Exists(Util.DataPath + "flist.txt");
        }

        /// <summary>Copies the content files in lua/ (or, with false, the others) to the data folder, one a frame, telling uncompressDelegate.</summary>
        IEnumerator OnExtractResource(bool lua)
        {
            string resPath = Util.AppContentPath();
            string[] files = Directory.GetFiles(resPath, "*", SearchOption.AllDirectories)
                .Where(f => Path.GetRelativePath(resPath, f).Replace('\\', '/').StartsWith("lua/") == lua).ToArray();
            yield return null;  // listeners hook on in their Start
            for (int i = 0; i < files.Length; i++)
            {
                string name = Path.GetRelativePath(resPath, files[i]).Replace('\\', '/');
                string to = Util.DataPath + name;
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(files[i], to, true);
                if (uncompressDelegate != null) uncompressDelegate(name, files.Length, i + 1);
                yield return null;
            }
        }

        /// <summary>Checks the network and, in update mode, starts the resource update from the settings' file list.</summary>
        public IEnumerator OnUpdateResource()
        {
            if (!CrossPlatformInterface.Instance.CrossPlatFormInstance.OnCheckNetConnect())
            {
                OnUpdateFailed(string.Empty);
                yield break;
            }
            checknetworksuccess = true;
            if (AppConst.UpdateMode)
                ResourceUpdateManager.GetInstance().StartResourceUpdateCoreVersion(AppConst.CoreVersion, AppConst.UpdateUrl);
        }

        bool RunEntry()
        {
            string entry = Util.DataPath + "lua/" + AppConst.LuaEntry + ".lua";
            if (!File.Exists(entry))
            {
                Debug.LogWarning("No Lua entry script at " + entry);
                return false;
            }
            try
            {
                uluaMgr.DoFile(AppConst.LuaEntry);
                return true;
            }
            catch (LuaScriptException e)
            {
                Debug.LogError(e.Message);
                return false;
            }
        }

        public void ResourceUpdadeSuccess()
        {
            updateCheckFalid = false;
            gameNoUpdate = true;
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
