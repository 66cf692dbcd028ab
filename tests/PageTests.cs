using System;
using System.Reflection;
using SimpleFramework;
using UnityEngine;
using Xunit;

// Pages driven from Lua (tests/data/pages/lua/main.lua notes each hook it gets in `trace`).
public class PageTests
{
    static Transform gui;

    static void StartPages()
    {
        // The desktop platform's layer (tests before may have left another one).
        Application.platform = RuntimePlatform.LinuxPlayer;
        typeof(CrossPlatformInterface).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        // Delayed calls that earlier tests queued on Loom's shared list do not reach this one.
        ((System.Collections.IList)typeof(Loom).GetField("delayed", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
        GameHarness.Start(GameHarness.Folder("pages"));
        GamePageStackManager.gamePageHaveTableStack = true;
        // The scene's NGUI camera, parent of every page panel, as the start made it.
        gui = GameObject.FindWithTag("GuiCamera").transform;
    }

    // Steps frames until the condition holds, giving the file reads (worker threads) real time too.
    static void Until(Func<bool> done)
    {
        for (int i = 0; !done(); i++)
        {
            Assert.True(i < 3000, "condition not met");
            EngineLoop.Step();
            System.Threading.Thread.Sleep(1);
        }
    }

    static void Lua(string chunk) { GameHarness.Lua.DoString(chunk); }
    static string Take() { return (string)GameHarness.Lua.lua.DoString("return take()")[0]; }
    static int Level() { return GamePageStackManager.Instance.GetCurrentlevel(); }
    static Transform Panel(string name) { return gui.Find(name); }

    [Fact]
    public void InitGameEnvHandsTheEnvironmentToLua()
    {
        StartPages();
        Lua("GamePageStackManager.Instance:InitGameEnv() GamePageStackManager.Instance:PageStackManagerInitLoadStackLevel()");

        Assert.Equal("GamePageStackManager.OnInitGameEnv() GamePtotocolEnvironment.InitGamePtotocolEnvironmentData(0EA9EAEF99188213D156308B8F11FFFF)"
            + " GameSetting.SetVersion(1) GameSetting.InitGameSettingEnvData(ANDROID) GamePageStackManager.InitGameUpdateFunctionEnable()"
            + " GamePageStackManager.OnInitGameEnvRuntime(" + Application.unityVersion + ",false,false,true,false)"
            + " GamePageStackManager.OnInitGameRuntimePlatform(false,false) GamePageStackManager.OnInitLoadStackLevel()", Take());
    }

    [Fact]
    public void CommonPageLoadsItsResourcesCreatesPanelsAndFreesThem()
    {
        StartPages();
        Lua("CommonPageStack.Instance:InitBasePage()");
        // The protocol files go to Lua at once, with their bytes.
        Assert.Equal("pb login=message Login {\n} pb room=message Room {}", Take());
        Until(() => Panel("Common_Panel") != null && Panel("Common_Panel").GetComponent<BaseLua>() != null);
        CommonPageStack page = CommonPageStack.Instance;

        Transform panel = Panel("Common_Panel");
        Assert.False(panel.gameObject.activeSelf);
        Assert.NotNull(panel.GetComponent<BaseLua>());
        Assert.Equal(5, panel.Find("Back").GetComponent<UITexture>().mainTexture.width);
        Assert.Equal("Head_Atlas", page.LKPY_Head_UIAtlas.name);
        Assert.Equal(4, page.LKPY_Head_Texture.width);
        Assert.NotNull(page.GetPageMainAssetBundle("LKPY_Common_Font"));
        Assert.NotNull(page.GetPageMainAssetBundle("LKPY_Pages"));
        // Progress went to the page's Lua while the files loaded.
        Assert.InRange((double)GameHarness.Lua.lua.DoString("return progress[#progress]")[0], 0.1, 1.0);

        // A dynamic panel is made shown and told OnShow; asked again, it is only shown again.
        Lua("CommonPageStack.Instance:CreateDynamicPageStackPanel('Tip_Panel', 'LKPY_Pages')");
        Until(() => Take() == "Tip_Panel.OnShow()");
        Assert.True(Panel("Tip_Panel").gameObject.activeSelf);
        Panel("Tip_Panel").gameObject.SetActive(false);
        Lua("CommonPageStack.Instance:CreateDynamicPageStackPanel('Tip_Panel', 'LKPY_Pages')");
        Assert.Equal("Tip_Panel.OnShow()", Take());
        Assert.True(Panel("Tip_Panel").gameObject.activeSelf);

        Lua("CommonPageStack.Instance:PagePopLevelStack()");
        Assert.Equal("Common_Panel.OnPanelDestory() Tip_Panel.OnPanelDestory()", Take());
        Assert.Null(page.GetPageMainAssetBundle("LKPY_Pages"));
        GameHarness.Frames(1);
        Assert.Null(Panel("Common_Panel"));
        Assert.Null(Panel("Tip_Panel"));
        Assert.True(page == null);
    }

    [Fact]
    public void MainLoadScreenRunsItsProgressIntoTheLoginPage()
    {
        StartPages();
        Lua("GamePageStackManager.Instance:GoEnterNextGamePage()");
        Until(() => Panel("Game_MainLoad_Panel_New") != null);
        Assert.Equal(1, Level());
        Transform panel = Panel("Game_MainLoad_Panel_New");
        UISlider bar = panel.Find("Dynamic/Bar").GetComponent<UISlider>();
        UILabel content = panel.Find("Dynamic/Content").GetComponent<UILabel>();
        Assert.Equal(16, panel.Find("Fix/bk_mainload").GetComponent<UITexture>().mainTexture.width);
        Assert.Equal(1142, panel.Find("Fix/bk_mainload").GetComponent<UITexture>().width);
        Assert.Equal(6, panel.Find("Dynamic/GameObject/Title_Texture").GetComponent<UITexture>().mainTexture.width);

        // Once the network check passed, the bar fills and at 100 % the login page comes.
        ioo.gameManager.checknetworksuccess = true;
        Until(() => Level() == 2);
        Assert.Equal(1f, bar.value);
        Assert.Equal("正在加载资源......", content.text);
        Assert.Equal("LoginPageStack.OnEnterPage() LoginPageStack.OnShowPageMainView()", Take());
        GameHarness.Frames(1);
        Assert.Null(Panel("Game_MainLoad_Panel_New"));
        Assert.Null(GameObject.Find("MainLoadPageStack"));
        // The login page made its panel meanwhile.
        Until(() => Panel("Login_Panel") != null);
    }

    // Calls a manager method from Lua and waits until the page it opens has made its panel.
    static string Go(string call, string panel)
    {
        Lua("GamePageStackManager.Instance:" + call + "()");
        if (panel != null) Until(() => Panel(panel) != null && Panel(panel).GetComponent<BaseLua>() != null);
        GameHarness.Frames(2);
        return Take();
    }

    static void ToLogin()
    {
        Lua("GamePageStackManager.Instance:PageInMainLoadStackpage()");
        Until(() => Panel("Game_MainLoad_Panel_New") != null);
        Go("PageGotoLoginStackpage", null);
        Assert.Equal(2, Level());
    }

    [Fact]
    public void NavigationMovesBetweenLoginHallTableAndGame()
    {
        StartPages();
        ToLogin();
        Assert.Null(GameObject.Find("MainLoadPageStack"));
        // The hall's lists hold a blank name and a panel that its bundle lacks: the hall still loads and shows.
        Lua("function HallPageStack.OnLoadPageResourceNewResourceV2() return ' ', 'LKPY_Pages' end"
            + " function HallPageStack.OnLoadPagePanel() return 'Hall_Panel', 'Missing_Panel' end"
            + " function HallPageStack.OnLoadPagePanelAssetBundleList() return 'LKPY_Pages', 'LKPY_Pages' end");

        Assert.Equal("CommonPageStack.OnShowPageWaitView() LoginPageStack.OnExitPage() HallPageStack.OnEnterPage()"
            + " HallPageStack.OnShowPageMainView() CommonPageStack.OnHiddenPageWaitView()", Go("GoEnterNextGamePage", "Hall_Panel"));
        Assert.Equal(3, Level());
        Assert.Equal("CommonPageStack.OnShowPageWaitView() Hall_Panel.OnPanelDestory() HallPageStack.OnExitPage() TablePageStack.OnEnterPage()"
            + " TablePageStack.OnShowPageMainView() CommonPageStack.OnHiddenPageWaitView()", Go("GoEnterNextGamePage", "Table_Panel"));
        Assert.Equal(4, Level());
        Assert.Null(Panel("Hall_Panel"));
        Assert.Equal("CommonPageStack.OnShowPageOnLoadingView() Table_Panel.OnPanelDestory() TablePageStack.OnExitPage() GamePageStack.OnEnterPage()"
            + " GamePageStack.OnShowPageMainView() CommonPageStack.OnHiddenPageWaitView()", Go("PageInMainGameStackpage", "Game_Panel"));
        Assert.Equal(5, Level());
        Assert.Equal("CommonPageStack.OnShowPageWaitView() Game_Panel.OnPanelDestory() GamePageStack.OnExitPage() TablePageStack.OnEnterPage()"
            + " TablePageStack.OnShowPageMainView() CommonPageStack.OnHiddenPageWaitView()", Go("GoBackGamePage", "Table_Panel"));
        Assert.Equal(4, Level());
        Assert.Null(GameObject.Find("GamePageStack"));
        Go("PageGotoHallStackpage", "Hall_Panel");
        Assert.Equal(3, Level());
        Assert.Null(GameObject.Find("TablePageStack"));

        // Without a table stack, next from the hall goes into the game, and the level says so.
        Lua("GamePageStackManager.gamePageHaveTableStack = false");
        Go("GoEnterNextGamePage", "Game_Panel");
        Assert.Equal(5, Level());
        Go("PagePopToLoginStackpage", "Login_Panel");
        Assert.Equal(2, Level());
        Assert.Null(GameObject.Find("GamePageStack"));
        Lua("GamePageStackManager.gamePageHaveTableStack = true");

        // At the hall, going into the game asks Lua for the user's state: only 2 to 5 go.
        Go("GoEnterNextGamePage", "Hall_Panel");
        Assert.Equal("", Go("PageInMainGameStackpage", null));
        Assert.Equal(3, Level());
        Lua("userState = 3");
        Assert.StartsWith("CommonPageStack.OnShowPageOnLoadingView() GamePageStackManager.LoadNextPageStackLua(3) Hall_Panel.OnPanelDestory()",
            Go("PageInMainGameStackpage", "Game_Panel"));
        Assert.Equal(5, Level());
        Assert.Equal(5, (int)(double)GameHarness.Lua.lua.DoString("return GamePageStackManager.Instance:GetCurrentlevel()")[0]);

        // A game error pops every page back to the login page.
        Go("PagePopToLoginStackForGameError", "Login_Panel");
        Assert.Equal(2, Level());
        Assert.Null(GameObject.Find("GamePageStack"));
        Assert.Null(GameObject.Find("HallPageStack"));
    }

    [Fact]
    public void EscapeKeyGoesBackOrAsksLuaAndAPauseOver30SecondsReturnsToTheHall()
    {
        StartPages();
        // The last press was long ago (the 3 s limit runs on real time).
        FieldInfo lastEscape = typeof(GamePageStackManager).GetField("mLastEscapeTime", BindingFlags.Instance | BindingFlags.NonPublic);
        // On the main-load screen Escape has nowhere to go and the loading still brings the login page.
        Lua("GamePageStackManager.Instance:PageInMainLoadStackpage()");
        Until(() => Panel("Game_MainLoad_Panel_New") != null);
        lastEscape.SetValue(GamePageStackManager.Instance, -10f);
        Input.PressKey(KeyCode.Escape);
        GameHarness.Frames(1);
        ioo.gameManager.checknetworksuccess = true;
        Until(() => Level() == 2);
        Take();
        lastEscape.SetValue(GamePageStackManager.Instance, -10f);
        Input.PressKey(KeyCode.Escape);
        GameHarness.Frames(1);
        Assert.Equal("GamePageStackManager.OnAndroidEscape(2)", Take());
        // A second press within 3 s is not taken.
        Input.PressKey(KeyCode.Escape);
        GameHarness.Frames(1);
        Assert.Equal("", Take());

        Go("GoEnterNextGamePage", "Hall_Panel");
        Go("GoEnterNextGamePage", "Table_Panel");
        GameObject manager = GamePageStackManager.Obj;
        // Back within 30 s: the level stays.
        manager.SendMessage("OnApplicationPause", true);
        manager.SendMessage("OnApplicationPause", false);
        Assert.Equal(4, Level());
        Assert.Equal("", Take());
        // Back after 30 s at table level: Lua stands the player up and the hall comes.
        manager.SendMessage("OnApplicationPause", true);
        FieldInfo paused = typeof(GamePageStackManager).GetField("pauseStatusInBackgroundTime", BindingFlags.Instance | BindingFlags.NonPublic);
        paused.SetValue(GamePageStackManager.Instance, DateTime.Now.AddSeconds(-31));
        manager.SendMessage("OnApplicationPause", false);
        Assert.Equal(3, Level());
        Assert.StartsWith("GamePageStackManager.OnApplicationPauseStandUP(3) CommonPageStack.OnShowPageWaitView()", Take());
        Until(() => Panel("Hall_Panel") != null && Panel("Hall_Panel").GetComponent<BaseLua>() != null);

        // At the hall, Escape goes back a page.
        lastEscape.SetValue(GamePageStackManager.Instance, -10f);
        Input.PressKey(KeyCode.Escape);
        GameHarness.Frames(1);
        Assert.Equal(2, Level());
    }

    [Fact]
    public void PanelAnimationTweensInAndUIViewportFollowsItsCorners()
    {
        StartPages();
        Lua("CommonPageStack.Instance:CreateDynamicPageStackPanel('Tip_Panel', 'LKPY_Pages')");
        Until(() => Panel("Tip_Panel") != null && Panel("Tip_Panel").GetComponent<BaseLua>() != null);
        Transform tip = Panel("Tip_Panel");
        Assert.True(tip.localScale.x < 1f);
        GameHarness.Frames(15);
        Assert.Equal(Vector3.one, tip.localScale);
        Assert.Equal(1f, tip.GetComponent<UIPanel>().alpha);
        // Shown again, it tweens in again from nothing.
        tip.gameObject.SetActive(false);
        tip.gameObject.SetActive(true);
        Assert.Equal(Vector3.zero, tip.localScale);
        GameHarness.Frames(1);
        Assert.InRange(tip.GetComponent<UIPanel>().alpha, 0.01f, 0.99f);

        // The scene's cameras: an orthographic source 10 units high and a viewport camera.
        Camera source = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" }.GetComponent<Camera>();
        source.orthographic = true;
        source.orthographicSize = 5f;
        GameObject view = new GameObject("Viewport", typeof(Camera));
        UIViewport viewport = view.AddComponent<UIViewport>();
        viewport.topLeft = new GameObject("TL").transform;
        viewport.bottomRight = new GameObject("BR").transform;
        viewport.topLeft.position = new Vector3(-7.5f, 2.5f, 0);
        viewport.bottomRight.position = new Vector3(0, -2.5f, 0);
        viewport.fullSize = 2f;
        GameHarness.Frames(2);
        Camera cam = view.GetComponent<Camera>();
        Assert.Equal(new Rect(0, 0.25f, 0.5f, 0.5f), cam.rect);
        Assert.Equal(1f, cam.orthographicSize);
    }
}
