/*
 * Loads sound asset bundles named by the Lua script Sound/SoundResourceHelp and creates the audio
 * manager prefab from one of them. InitBasePage gets the Lua manager, which every later step uses,
 * then a coroutine reads each named bundle from DataPath into pageBundleDictionary and, a frame
 * later, asks Lua for prefab and bundle names and instantiates the first usable pair. Instance
 * lazily finds or creates one component on a GameObject named SoundResourceManager.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.IO;

public class SoundResourceManager : MonoBehaviour
{

    private static GameObject container;
    private static SoundResourceManager instance;
    private static string CONTAINERNAME = "SoundResourceManager";
    private LuaScriptMgr uluaMgr;
    protected Dictionary<string, AssetBundle> pageBundleDictionary = new Dictionary<string, AssetBundle>();


    /// <summary>
    /// An existing scene object with this name is reused before a new one is created.
    /// </summary>
    public static GameObject Container
    {
        get
        {
            if (container == null)
            {
                container = GameObject.Find(CONTAINERNAME);
                if (container == null)
                {
                    container = new GameObject(CONTAINERNAME);
                }
            }
            return container;
        }
    }

    public static SoundResourceManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Container.GetComponent<SoundResourceManager>();
                if (instance == null)
                {
                    instance = Container.AddComponent<SoundResourceManager>();
                }
            }
            return instance;
        }
    }

    public void InitBasePage()
    {
        uluaMgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        uluaMgr.DoFile("Sound/SoundResourceHelp");
        StartCoroutine(OnLoadPageResource());
    }

    IEnumerator OnLoadPageResource()
    {
        object[] resource = uluaMgr.CallLuaFunction("SoundResourceHelp.OnLoadPageResource");
        if (resource != null)
        {
            foreach (object o in resource)
            {
                string name = o.ToString().Trim();
                if (string.IsNullOrEmpty(name)) continue;
                byte[] bytes = null;
                AssetBundle bundle = null;
                // For example, the name "bgm" reads DataPath + "bgm.assetbundle"; a missing file
                // makes File.ReadAllBytes throw, ending the coroutine before any prefab is
                // created.
                string path = SimpleFramework.Util.DataPath + name.Trim() + ".assetbundle";
                bytes = File.ReadAllBytes(path);
                bundle = AssetBundle.CreateFromMemoryImmediate(bytes);


                // For a repeated name the first bundle is kept, and the newly loaded one is
                // unloaded together with its objects.
                if (!pageBundleDictionary.ContainsKey(name))
                {
                    pageBundleDictionary[name] = bundle;
                }
                else
                {
                    bundle.Unload(true);
                    bundle = null;
                }
            }

        }
        yield return new WaitForEndOfFrame();
        CallLuaCreatePagePanel();
    }


    private void CallLuaCreatePagePanel()
    {
        // The two Lua lists are paired by index, so bundleNames needs an entry for every panel
        // name.
        object[] bundleNames = uluaMgr.CallLuaFunction("SoundResourceHelp.OnLoadAudoManagerAssetBundle");
        object[] panels = uluaMgr.CallLuaFunction("SoundResourceHelp.OnLoadAudoManager");
        if (panels == null || panels.Length == 0)
        {
            UnityEngine.Debug.LogWarning(gameObject.name + "  CallLuaCreatePagePanel lua not create panels");
            return;
        }
        AssetBundle mainbundle = null;
        if (panels != null && panels.Length > 0)
        {
            for (int i = 0; i < panels.Length; i++)
            {
                string name = panels[i].ToString().Trim();
                string bundleName = bundleNames[i].ToString().Trim();
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(bundleName)) continue;
                mainbundle = GetPageMainAssetBundle(bundleName);
                if (mainbundle == null)
                {
                    throw new System.Exception("CallLuaCreatePagePanel Create Panel  MainBundle is null");
                }
                StartCoroutine(StartCreatePanel(name, mainbundle));
                // Only the first entry with both names non-blank is created; the rest are ignored.
                break;

            }
        }

    }

    IEnumerator StartCreatePanel(string name, AssetBundle bundle)
    {
        GameObject prefab = SimpleFramework.Util.LoadAsset(bundle, name);
        yield return new WaitForEndOfFrame();
        // A GameObject already named like the prefab, such as one made by an earlier call, stops a
        // second copy; the name set below is what lets this check find it.
        if (GameObject.Find(name) != null || prefab == null)
        {
            yield break;
        }
        GameObject go = Instantiate(prefab) as GameObject;
        go.name = name;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        yield return new WaitForEndOfFrame();

    }



    public AssetBundle GetPageMainAssetBundle(string bundleName)
    {
        if (pageBundleDictionary.ContainsKey(bundleName))
        {
            return pageBundleDictionary[bundleName];
        }
        return null;
    }
}
