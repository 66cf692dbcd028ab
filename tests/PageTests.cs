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
        GameHarness.Start(GameHarness.Folder("pages"));
        GamePageStackManager.gamePageHaveTableStack = true;
        // The scene's NGUI camera, parent of every page panel.
        gui = new GameObject("Camera") { tag = "GuiCamera" }.transform;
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
        GameHarness.Until(() => Panel("Common_Panel") != null && Panel("Common_Panel").GetComponent<BaseLua>() != null);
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
        GameHarness.Until(() => Take() == "Tip_Panel.OnShow()");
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
}
