/*
 * Loads a page's resources from files under Util.DataPath, builds its UI panels from them, and
 * tells GamePageStackManager when the panels exist. InitBasePage connects LoadComplete to
 * AssetBundleLoadFinishNotify and starts OnLoadPageResource. That coroutine asks Lua through
 * CallMethod for lists of names, sets loadingCount to the number of completions it expects, and
 * starts one loader coroutine per texture, atlas or panel bundle. Each loader raises LoadComplete;
 * when completeCount reaches loadingCount the panel-creation coroutines start, while Update turns
 * the requests in wList into a progress value for Lua. Bundles and textures stay cached until
 * ExitPage or PagePopLevelStack destroys the panels first and the resources second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SimpleFramework;
using LuaInterface;
using MiniJSON;
using System.IO;

//创建游戏页面栈
public class BasePage : BaseLua
{
    /// <summary>
    /// Signature of LoadComplete: the bundle name and the loaded bundle, both passed as null by the
    /// plain texture loader.
    /// </summary>
    public delegate void LoadCompleteEvent<T1, T2>(T1 obj1, T2 obj2);

    #region 私有变量
    /// <summary>
    /// Maps a panel name to a list of entries holding "path" and "textureName", parsed from JSON
    /// that Lua returns; panel creation uses it to fill UITexture children, and panel destruction
    /// uses it to destroy those textures.
    /// </summary>
    protected Dictionary<string, object> pageTextureConfigDictionary = null;
    /// <summary>
    /// Cache for Parent; it stays null until an object tagged GuiCamera is found.
    /// </summary>
    Transform parent = null;
    /// <summary>
    /// True while loading; Update reports progress only while it is set, and the last completion
    /// clears it.
    /// </summary>
    bool startLoading = false;
    int allLoadCount = 0;
    /// <summary>
    /// Number of LoadComplete calls expected: two per atlas (png and prefab bundle), one per
    /// texture and one per panel bundle, less the blank names that were skipped.
    /// </summary>
    int loadingCount = 0;
    /// <summary>
    /// Counts LoadComplete calls and is reset to zero at the start of OnLoadPageResource.
    /// </summary>
    int completeCount = 0;
    bool isStartLoad = false;
    /// <summary>
    /// Fraction between 0 and 1, rounded to one decimal in Update and sent to Lua by
    /// ShowPageOnLoadingProgress.
    /// </summary>
    float progressValue = 0f;
    /// <summary>
    /// Set when every load has completed; the check queued at the end of OnLoadPageResource returns
    /// to the login stack if it is still false.
    /// </summary>
    bool loadingFinishEnter = false;
    /// <summary>
    /// Panels started by CallLuaCreatePagePanel; when createpanelSuccess equals it, the manager is
    /// told the page's panels are ready.
    /// </summary>
    private int createPanelCount = 0;
    /// <summary>
    /// Counts panels that are finished or skipped in StartCreatePanel, so skipped panels still let
    /// the totals match.
    /// </summary>
    private int createpanelSuccess = 0;
    #endregion

    #region 受保护的变量
    /// <summary>
    /// Bundles kept by name for the page's lifetime; the first bundle stored for a name is kept,
    /// except in CreateDynamicPageStackPanel, which assigns directly. OnDestoryPageResource unloads
    /// them with their assets.
    /// </summary>
    protected Dictionary<string, AssetBundle> pageBundleDictionary = new Dictionary<string, AssetBundle>();
    /// <summary>
    /// Background textures by file name; StartCreatePanel reuses them before reading a file again.
    /// </summary>
    protected Dictionary<string, Texture2D> loadingTexture2D = new Dictionary<string, Texture2D>();
    #endregion

    /// <summary>
    /// Assigned with = in InitBasePage, so it replaces any handler added earlier.
    /// </summary>
    public event LoadCompleteEvent<string, AssetBundle> LoadComplete;

    /// <summary>
    /// Requests still in flight; each loader adds its request before yielding and removes it
    /// afterwards, and Update sums their progress.
    /// </summary>
    private List<WWW> wList = new List<WWW>();
    private int maxLoadCount = 3;

    /// <summary>
    /// Panel GameObjects created by this page, destroyed and cleared in OnDestoryPagePanles.
    /// </summary>
    private List<GameObject> pagePanels = new List<GameObject>(); 

    /// <summary>
    /// Default level; CommonPageStack and GamePageStack override GetCurrentPageLevel and do not
    /// read this field.
    /// </summary>
    protected GamePageLevel curLevel = GamePageLevel.LEVEL_NORMAL;

    /// <summary>
    /// Looks up the GuiCamera-tagged object on first use and caches its transform; if none exists
    /// it returns null and searches again on the next access.
    /// </summary>
    public Transform Parent
    {
        get
        {
            if (parent == null)
            {
                GameObject obj = GameObject.FindWithTag("GuiCamera");
                if (obj != null)
                {
                    parent = obj.transform;
                }
            }
            return parent;
        }
    }

    /// <summary>
    /// Throws when uluaMgr is unset, so a page whose Lua calls cannot run stops before any loading
    /// starts.
    /// </summary>
    void InitUluaMgr()
    {
        if (uluaMgr == null)
        {
            throw new Exception("BasePage uluaMgr is null Application Can Not execute");
        }
    }

    /// <summary>
    /// Returns null when the bundle was never loaded or failed to load, because failed bundles are
    /// not stored.
    /// </summary>
    public AssetBundle GetPageMainAssetBundle(string bundleName){
        if (pageBundleDictionary.ContainsKey(bundleName)) {
            return pageBundleDictionary[bundleName];
        }
        return null;
    }

	//初始化页面
	public void InitBasePage(){
        InitUluaMgr();

        // The handler must be in place before the loaders run, because every loader raises
        // LoadComplete unchecked.
        LoadComplete = new LoadCompleteEvent<string, AssetBundle>(this.AssetBundleLoadFinishNotify);
        StartCoroutine(OnLoadPageResource());
	}

    //加载界面用的背景图片
    IEnumerator OnLoadingUITexture2DResource(string texturename)
    {
        Texture2D mainTexture = null;
        // The file name is trimmed for the path, but the cache key below is the name as passed;
        // OnLoadPageResource passes names that are already trimmed.
        string pngURL = "file://" + Util.DataPath + "UITexture/" + texturename.Trim();
        WWW www = new WWW(pngURL);
        wList.Add(www);
        yield return www;
        if (www.isDone)
        {
            if (www.error != null)
            {
                Debug.LogError(www.error);
            }
            else
            {
               
                mainTexture = www.texture;

                // A second load of the same name destroys the older Texture2D before the new one
                // replaces it.
                if (!loadingTexture2D.ContainsKey(texturename))
                {
                    loadingTexture2D[texturename] = mainTexture;  
                }
                else
                {
                    Texture2D temp = loadingTexture2D[texturename];
                    Destroy(temp);
                    loadingTexture2D[texturename] = mainTexture;
                }
            }
        }
        www.Dispose();
        wList.Remove(www);
        // Raised after a failure as well as a success, so completeCount still reaches loadingCount
        // when a file is missing.
        LoadComplete(null, null);
    }

    /// <summary>
    /// Performs the two counted loads for one atlas, the png texture and then the prefab bundle,
    /// raising LoadComplete after each one. This matches the factor of two used when loadingCount
    /// is computed.
    /// </summary>
    IEnumerator OnLoadingUIAtlasResource(string bundleName, string PrefabName) {

        //先加载贴图
        #region 加载Atlas图集资源
        Texture2D mainTexture = null;
        string pngURL = "file://" + Util.DataPath +"atlas/"+ PrefabName.Trim()+".png" ;                                                            
        WWW www = new WWW(pngURL);
        wList.Add(www);
        yield return www;
        if (www.isDone) {
            if (www.error != null) {
                Debug.LogError(www.error);
            } else {
                mainTexture = www.texture;
            }
        }

        www.Dispose();
        wList.Remove(www);

        // First of this atlas's two completions.
        LoadComplete(bundleName, null);
        #endregion

        #region 加载Atlas预制
        AssetBundle bundle = null;
        string bundleURL = "file://" + Util.DataPath + bundleName.Trim() + ".assetbundle";
        WWW bundleWWW = new WWW(bundleURL);
        wList.Add(bundleWWW);
        yield return bundleWWW;
        if (bundleWWW.isDone)
        {
            if (bundleWWW.error != null)
            {
                Debug.LogError("......"+bundleWWW.error);
            }
            else
            {
                bundle = bundleWWW.assetBundle;
            }
        }
        bundleWWW.Dispose();
        wList.Remove(bundleWWW);

        // When the bundle failed, request is null; yielding null waits one frame and the prefab
        // step is skipped.
        AssetBundleRequest request = bundle != null ? bundle.LoadAsync(PrefabName, typeof(GameObject)) : null;
        yield return request;
        if (request != null && request.isDone)
        { 
            GameObject mainAsset = request.asset as GameObject;
            UIAtlas mainAssetAtlas = mainAsset.GetComponent<UIAtlas>();
            // The texture loaded from the png becomes the atlas material's texture; if the png
            // failed it is null.
            mainAssetAtlas.spriteMaterial.mainTexture = mainTexture;
            // Only the common page keeps the LKPY_Head atlas and texture on CommonPageStack.
            if (GetCurrentPageLevel() == GamePageLevel.LEVEL_COMMON) {
                if (bundleName.Equals("LKPY_Head")) {
                    CommonPageStack.Instance.LKPY_Head_UIAtlas = mainAssetAtlas;
                    CommonPageStack.Instance.LKPY_Head_Texture = mainTexture;
                }
            }

        }

        if (bundle != null && !pageBundleDictionary.ContainsKey(bundleName)) {
            pageBundleDictionary[bundleName] = bundle;
        }
        // Second completion, raised even when the bundle is null.
        LoadComplete(bundleName, bundle);
        #endregion
    }

    //加载Page Panel资源
    IEnumerator OnLoadingPagePanelResource(string bundleName)
    {
        AssetBundle bundle = null;
        string bundleURL = "file://" + Util.DataPath + bundleName.Trim() + ".assetbundle";
        WWW bundleWWW = new WWW(bundleURL);
        wList.Add(bundleWWW);
        yield return bundleWWW;
        if (bundleWWW.isDone)
        {
            if (bundleWWW.error != null)
            {
                Debug.LogError("......" + bundleWWW.error);
            }
            else
            {
                bundle = bundleWWW.assetBundle;
            }
        }
        bundleWWW.Dispose();
        wList.Remove(bundleWWW);

        if (bundle != null && !pageBundleDictionary.ContainsKey(bundleName))
        {
            pageBundleDictionary[bundleName] = bundle;
        }
        LoadComplete(bundleName, bundle);
    }

    /// <summary>
    /// Counts completions and acts only on the one that brings completeCount up to loadingCount.
    /// For example, with 2 atlases, 1 texture and 3 panel bundles, loadingCount is 2*2+1+3 = 8, and
    /// the eighth call stops progress reporting, marks loading finished and creates panels. When
    /// OnGameLoadOtherCameScene returns true, the other-camera panels are created before the normal
    /// panels.
    /// </summary>
    private void AssetBundleLoadFinishNotify(string name, AssetBundle bundle)
    {
     
        
        completeCount++;
        if (completeCount == loadingCount)
        {
            startLoading = false;
            loadingFinishEnter = true;

            //xasset的资源（Ingame,EggBreak）需要特殊处理
            bool isOtherCameraScene = OnGameLoadOtherCameScene();

            if (isOtherCameraScene) {
                 
                CallLuaCreateOtherCameraPanel();
                CallLuaCreatePagePanel();
            }else {
                CallLuaCreatePagePanel();
            }

            
        }
    }

    /// <summary>
    /// Progress is (sum of in-flight request progress + completeCount) / loadingCount, each step
    /// rounded to one decimal. For example, with loadingCount 5, completeCount 3 and two requests
    /// at 0.4 and 0.1, the result is 3.5 / 5 = 0.7.
    /// </summary>
    private void Update() {
        if (startLoading && loadingCount > 0) {
            float allProgress = 0;
            for (int i = 0; i < wList.Count; i++) {
                allProgress += float.Parse(wList[i].progress.ToString("#0.0"));
            }
            allProgress += 1 * completeCount;
            progressValue = float.Parse((allProgress / loadingCount).ToString("#0.0"));

            ShowPageOnLoadingProgress();
        }
         
    }

    //加载页面资源
    IEnumerator OnLoadPageResource(){
        completeCount = 0;
        startLoading = true;
        if (GetCurrentPageLevel() == GamePageLevel.LEVEL_COMMON) {
            //加载字体资源
            object[] resourceFonts = CallMethod("OnLoadPageCommonFont");
            if (resourceFonts != null)
            {
                foreach (object item in resourceFonts)
                {
                    string name = item.ToString().Trim();
                    if (string.IsNullOrEmpty(name))
                    {
                        continue;
                    }
                    AssetBundle bundle = null;

                    string uri = Util.DataPath + name.Trim() + ".assetbundle";
                    byte[] stream = null;
                    // File.ReadAllBytes blocks the frame; a missing file throws and ends the
                    // coroutine.
                    stream = File.ReadAllBytes(uri);
                    bundle = AssetBundle.CreateFromMemoryImmediate(stream);
                     
                    if (!pageBundleDictionary.ContainsKey(name))
                    {
                        pageBundleDictionary[name] = bundle;
                    }

                }
            }
           
            //加载游戏基本协议字体
            object[] pbnames = CallMethod("OnLoadPageCommonGameProtocol");
            // Only the first name Lua returns is used as the protocol bundle.
            string uripPB = Util.DataPath + pbnames[0].ToString().Trim() + ".assetbundle";
            byte[] streamuriPb = File.ReadAllBytes(uripPB);
            AssetBundle bundlePB = AssetBundle.CreateFromMemoryImmediate(streamuriPb);

            //遍历所有的PB文件，然后进行Lua 注册
            object[] PBList = CallMethod("GetPBList");
            LuaFunction funcGolbalPbco = null;
            LuaScriptMgr luaManager = ioo.gameManager.GetLuaScriptMgr();
            foreach (object item in PBList)
            {
                string pbname = item.ToString().Trim();
                TextAsset txt = bundlePB.Load(pbname, typeof(TextAsset)) as TextAsset;
                byte[] bytes = txt.bytes;

                // The Lua function GolbalPbco.register is looked up once, on the first protocol
                // entry, and reused for the rest.
                if (funcGolbalPbco == null) {
                    funcGolbalPbco = luaManager.GetLuaFunction("GolbalPbco.register");
                }
                // Each protocol is registered with two arguments, its name and its raw bytes;
                // lua_pushlstring passes the explicit length, so zero bytes inside the data are
                // kept.
                int oldTop = funcGolbalPbco.BeginPCall();
                LuaDLL.lua_pushstring(luaManager.lua.L, pbname);
                LuaDLL.lua_pushlstring(luaManager.lua.L, bytes, bytes.Length);
				if (funcGolbalPbco.PCall(oldTop, 2)) {
					funcGolbalPbco.EndPCall(oldTop);
				}

            }
            // Unload(true) also frees the TextAssets; Lua strings are copies, so the registered
            // data survives.
            bundlePB.Unload(true);
          
        }
        //配置配置
        object[] configs = CallMethod("OnLoadPageUITextureConfig");
        // Only the first returned value is parsed; if the JSON is not an object, the cast leaves
        // the config null and no textures are applied.
        if (configs != null && configs.Length > 0) {
            string configTexture =   configs[0] as string;
            pageTextureConfigDictionary = Json.Deserialize(configTexture) as Dictionary<string, object>;
        }

        //加载Lua返回的Texture2D;
        object[] resourceTexture2D = CallMethod("OnLoadPageUITexture2D");
        //Lua返回需要加载的资源数组
        object[] resourceAtlas = CallMethod("OnLoadPageUIAtlasResource");
        object[] resourceAtlasPrefab = CallMethod("OnLoadPageUIAtlasPrefabName");
        //Lua返回需要加载的Page资源数组
        object[] resource = CallMethod("OnLoadPageResourceNewResourceV2");
        
        // Worked example: 2 atlases, 1 texture and 3 panels give 4 + 1 + 3 = 8; the loops below
        // subtract 2 for each blank atlas name and 1 for any other blank name.
        loadingCount = 0;

        if (resourceAtlas != null) {
            loadingCount = resourceAtlas.Length * 2;// 因为每个界面既有Atlas 图集又有Atals 预制
        }
        if (resourceTexture2D != null) {
            loadingCount = loadingCount + resourceTexture2D.Length;
        }
        if (resource != null)
        {
            loadingCount = loadingCount + resource.Length;
        }
        if (resourceTexture2D != null) {
            foreach (object item in resourceTexture2D)
            {
                string name = item.ToString().Trim();
                if (string.IsNullOrEmpty(name))
                {
                    loadingCount--;
                    continue;
                }
          
                StartCoroutine(OnLoadingUITexture2DResource(name));
            }
        }
        if (resourceAtlas != null)
        {
            // i keeps each atlas name aligned with the prefab name at the same index, so the
            // prefab list needs at least as many entries as the atlas list.
            int i = 0;
            foreach (object item in resourceAtlas)
            {
                string name = item.ToString().Trim();
                if (string.IsNullOrEmpty(name))
                {
                    loadingCount -= 2;
                    i++;
                    continue;
                }
                string PrefabName = resourceAtlasPrefab[i].ToString().Trim();

                StartCoroutine(OnLoadingUIAtlasResource(name, PrefabName));
                i++;
            }
        } 
        if (resource != null)
        {
            foreach (object item in resource)
            {
                string name = item.ToString().Trim();
                if (string.IsNullOrEmpty(name))
                {
                    loadingCount--;
                    continue;
                }

                StartCoroutine(OnLoadingPagePanelResource(name));
            }
        }

        // Cleared after the loaders start; AssetBundleLoadFinishNotify sets it once the last load
        // completes.
        loadingFinishEnter = false;

        // Queued through Loom with the argument 10: if loading has not finished when the action
        // runs, the page stack is sent back to login as a game error.
        Loom.QueueOnMainThread(() => {
            if (!loadingFinishEnter) {
                  
                GamePageStackManager.Instance.PagePopToLoginStackForGameError();
            }

        },10);

        yield return new WaitForEndOfFrame();
    }

    //呼叫Lua创建界面Panel
    private void CallLuaCreatePagePanel() {
        object[] resource = CallMethod("OnLoadPagePanelAssetBundleList");
        object[] panelresource = CallMethod("OnLoadPagePanel");

        if (panelresource == null || panelresource.Length == 0)
        {
            return;
        }
        AssetBundle mainAssetBundle = null;
        if (panelresource != null && panelresource.Length > 0)
        {
            // StartCreatePanel first yields at an end-of-frame wait, so every createPanelCount
            // increment here happens before any coroutine compares the counters.
            createPanelCount = 0;
            createpanelSuccess = 0;
            for (int i = 0; i < panelresource.Length; i++)
            {
            
                string name = panelresource[i].ToString().Trim();
                string assetBundleName = resource[i].ToString().Trim();
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(assetBundleName))
                {
                    continue;
                }

                mainAssetBundle = GetPageMainAssetBundle(assetBundleName);
                if (mainAssetBundle == null) {
                    throw new Exception("CallLuaCreatePagePanel Create Panel  MainBundle is null");
                }
                createPanelCount++;
                  

                StartCoroutine(StartCreatePanel(name, mainAssetBundle));

              
            }

           
        }
        
    }

    /// <summary>
    /// With show false (page loading), the panel is left inactive and counts toward the readiness
    /// notification. With show true (dynamic creation), it is activated and Lua OnShow is called.
    /// </summary>
    IEnumerator StartCreatePanel(string name, AssetBundle bundle, string text = null, bool show = false)
    {
          GameObject prefab = Util.LoadAsset(bundle, name);
          yield return new WaitForEndOfFrame();
        // An existing child with this name, or a missing prefab, still counts as a success so the
        // totals can match.
        if (this.Parent.FindChild(name) != null || prefab == null)
        {
            createpanelSuccess++;
            if (!show && createpanelSuccess == createPanelCount) {
                GamePageStackManager.Instance.GamePagePanelCreateSuccess(GetCurrentPageLevel());
            }
            yield break;
        }
        
        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        go.name = name;
        // Panels go under the GuiCamera transform on the UI_NGUI layer, with scale and position
        // reset.
        go.layer = LayerMask.NameToLayer("UI_NGUI");
        go.transform.parent = Parent;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        //进行UITexture加载处理
        if (pageTextureConfigDictionary != null && pageTextureConfigDictionary.ContainsKey(name))
        {
            List<object> configs = pageTextureConfigDictionary[name] as List<object>;
            foreach (var item in configs)
            {
                Dictionary<string, object> config = item as Dictionary<string, object>;
                string path = config["path"].ToString().Trim();
                string textureName = config["textureName"].ToString().Trim();
                // Every configured path must exist under the panel, because Find's result is used
                // without a null check.
                UITexture tex = go.transform.Find(path).GetComponent<UITexture>();
                if (tex != null)
                {
                    if (loadingTexture2D.ContainsKey(textureName))
                    {
                        Texture2D mainTexture = loadingTexture2D[textureName];
                        tex.mainTexture = mainTexture;
                    }
                    else
                    {
                        string pngURL = "file://" + Util.DataPath + "UITexture/" + textureName;
                        WWW www = new WWW(pngURL);
                        yield return www;
                        if (www.isDone)
                        {
                            if (www.error != null)
                            {
                                Debug.LogError(www.error);
                            }
                            else
                            {
                                tex.mainTexture = www.texture;
                            }
                        }
                        www.Dispose();
                    }
                }
            }
        }
        yield return new WaitForEndOfFrame();
        if (show)
        {
            go.SetActive(true);
        }
        else {
            go.SetActive(false);
        }
        yield return new WaitForEndOfFrame();
        // BaseLua is attached only after the textures are set and the active state is chosen.
        go.AddComponent<BaseLua>();
        pagePanels.Add(go);
        createpanelSuccess++;
        if (!show) {
            if (createpanelSuccess == createPanelCount) {
                GamePageLevel curLev = GetCurrentPageLevel();
                GamePageStackManager.Instance.GamePagePanelCreateSuccess(curLev);
            }
        } else {
            //创建之后代表是动态加载的要调用OnShow方法;
            BaseLua call = go.GetComponent<BaseLua>();
            call.OnShow();
        }
    }

    //如果PageStack存在这个Panel就设置显示
    public void CreateDynamicPageStackPanel(string panelName, string assetBundleName) {
        
        Transform tranform = this.Parent.FindChild(panelName);
        if (tranform != null)
        {
            //代表资源已经加载并且显示---在游戏unity逻辑和lua逻辑不同步
            Debug.LogError("Unity----------------OnShow");
            string method = panelName + ".OnShow";
            uluaMgr.CallLuaFunction(method);
            tranform.gameObject.SetActive(true);
        }
        else {
            AssetBundle mainAssetBundle = null;
            if (pageBundleDictionary.ContainsKey(assetBundleName))
            {
                //代表该界面资源已经加载过了
                mainAssetBundle = pageBundleDictionary[assetBundleName];
                StartCoroutine(StartCreatePanel(panelName, mainAssetBundle,null, true));
                
            }
            else
            {
                string uri = Util.DataPath + assetBundleName.Trim() + ".assetbundle";
                byte[] stream = null;
                stream = File.ReadAllBytes(uri);
                mainAssetBundle = AssetBundle.CreateFromMemoryImmediate(stream);

                pageBundleDictionary[assetBundleName] = mainAssetBundle;
                StartCoroutine(StartCreatePanel(panelName, mainAssetBundle, null, true));
                

            }
            
        }
    }
    
    /// <summary>
    /// Follows the same index-matched lists as CallLuaCreatePagePanel but for other-camera panels.
    /// These panels do not touch the creation counters, so they never trigger the readiness
    /// notification.
    /// </summary>
    public void CallLuaCreateOtherCameraPanel()
    {
        object[] resource = CallMethod("OnLoadOtherCameraPanelAssetBundleList");
        object[] panelresource = CallMethod("OnLoadOtherCameraPanel");

        if (panelresource == null || panelresource.Length == 0)
        {

            Debug.LogWarning(this.gameObject.name + "  CallLuaCreatePagePanel lua not create panels");
            return;
        }
        AssetBundle mainAssetBundle = null;
        if (panelresource != null && panelresource.Length > 0)
        {

            for (int i = 0; i < panelresource.Length; i++)
            {
                string name = panelresource[i].ToString().Trim();
                string assetBundleName = resource[i].ToString().Trim();
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(assetBundleName))
                {
                    continue;
                }

                mainAssetBundle = GetPageMainAssetBundle(assetBundleName);
                if (mainAssetBundle == null)
                {
                    throw new Exception("CallLuaCreatePagePanel Create Panel  MainBundle is null");
                }

                StartCoroutine(StartCreateOtherCamerPanel(name, mainAssetBundle));


            }


        }

    }

    /// <summary>
    /// Builds an other-camera panel: unlike StartCreatePanel, it has no layer change, no
    /// active-state change and no readiness counting.
    /// </summary>
    IEnumerator StartCreateOtherCamerPanel(string name, AssetBundle bundle)
    {
        GameObject prefab = Util.LoadAsset(bundle, name);
        yield return new WaitForEndOfFrame();
        if (this.Parent.FindChild(name) != null || prefab == null)
        {
            yield break;
        }

        GameObject go = GameObject.Instantiate(prefab) as GameObject;
        go.name = name;
        // Parented under this page's own GameObject instead of the GuiCamera transform.
        go.transform.parent = this.gameObject.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        //进行UITexture加载处理
        if (pageTextureConfigDictionary != null && pageTextureConfigDictionary.ContainsKey(name))
        {
            List<object> configs = pageTextureConfigDictionary[name] as List<object>;
            foreach (var item in configs)
            {
                Dictionary<string, object> config = item as Dictionary<string, object>;
                string path = config["path"].ToString().Trim();
                string textureName = config["textureName"].ToString().Trim();
                UITexture tex = go.transform.Find(path).GetComponent<UITexture>();
                if (tex != null)
                {
                    if (loadingTexture2D.ContainsKey(textureName))
                    {
                        Texture2D mainTexture = loadingTexture2D[textureName];
                        tex.mainTexture = mainTexture;
                    }
                    else
                    {
                        string pngURL = "file://" + Util.DataPath + "UITexture/" + textureName;
                        WWW www = new WWW(pngURL);
                        yield return www;
                        if (www.isDone)
                        {
                            if (www.error != null)
                            {
                                Debug.LogError(www.error);
                            }
                            else
                            {
                                tex.mainTexture = www.texture;
                            }
                        }
                        www.Dispose();
                    }
                }
            }
        }
        yield return new WaitForEndOfFrame();
        go.AddComponent<BaseLua>();
        pagePanels.Add(go);

    }

    //销毁刚刚加载的资源
    public virtual void OnDestoryPageResource() {
        if (loadingTexture2D.Count > 0) {
            foreach (var item in loadingTexture2D.Values)
            {
                Destroy(item); 
            }
            loadingTexture2D.Clear();
        }
        if (pageBundleDictionary.Count > 0) {
            foreach (var item in pageBundleDictionary.Values)
            {  
                item.Unload(true);
            }
            pageBundleDictionary.Clear();
        }

        Resources.UnloadUnusedAssets();
    }

    //销毁已经创建出来的界面；
    public void OnDestoryPagePanles() {
        if (pagePanels.Count > 0) {
            foreach (var item in pagePanels)
            {
                BaseLua call = item.GetComponent<BaseLua>(); 
                if (pageTextureConfigDictionary != null && pageTextureConfigDictionary.ContainsKey(item.name))
                {
                    List<object> configs = pageTextureConfigDictionary[item.name] as List<object>;
                    foreach (var temp in configs)
                    {
                        Dictionary<string, object> config = temp as Dictionary<string, object>;
                        string path = config["path"].ToString().Trim();
                        string textureName = config["textureName"].ToString().Trim();
                        UITexture tex = item.transform.Find(path).GetComponent<UITexture>();
                        if (tex != null)
                        {

                            Destroy(tex.mainTexture); 
                        }
                    }
                }
                try
                {
                    call.OnPanelDestory();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
                   
                GameObject.Destroy(item);
            }
            pagePanels.Clear();
        }
    }
    //销毁一个界面
    public void PagePopLevelStack() {
        // Panels are destroyed before resources, and then the page object itself.
        OnDestoryPagePanles();
        OnDestoryPageResource();
        Destroy(this.gameObject); 
    }
    //获取当前页面是什么界面
    public virtual GamePageLevel GetCurrentPageLevel()
    {
        return curLevel;
    }
    //显示主界面
    public virtual void ShowPageMainView()
    {
        CallMethod("OnShowPageMainView");
    }
    //退出Loading 页面是否需要过度
    public virtual bool OnExitPageUseSelfWait()
    {
        return false;
    }
    //是否加载第三个摄像机的资源(XAsset与AssetBundle 冲突先这么处理),需要在页面返回的Table中添加OnGameLoadOtherCameScene字符串标示相应的页面；
    public virtual bool OnGameLoadOtherCameScene()
    {
        return false;
    }
    //显示loading界面
    public virtual void ShowPageWaitView()
    {
        CallMethod("OnShowPageWaitView");
    }

    //在loading界面显示api
    public virtual void ShowPageOnLoadingView()
    {
        CallMethod("OnShowPageOnLoadingView");
    }
    
    public virtual void ShowPageOnLoadingProgress()
    {
        // The Lua function is named after this GameObject with "(Clone)" removed; for example,
        // "MyPage(Clone)" calls "MyPage.OnShowPageOnLoadingProgress".
        string methodName = this.name + ".OnShowPageOnLoadingProgress";
        methodName = methodName.Replace("(Clone)", string.Empty);
        uluaMgr.CallLuaFunction(methodName, progressValue); 
    }
    //退出loading界面
    public virtual void HiddenPageWaitView()
    {
        CallMethod("OnHiddenPageWaitView");
    }
    //进入界面
    public virtual void EnterPage()
    {
        CallMethod("OnEnterPage");
    }
    //退出界面
    public virtual void ExitPage()
    {
        // Same teardown order as PagePopLevelStack, but the GameObject is kept and Lua OnExitPage
        // runs afterwards.
        OnDestoryPagePanles();
        OnDestoryPageResource();
        CallMethod("OnExitPage");
    }
}
