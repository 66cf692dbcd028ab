/*
 * Starts the game on the start data and lets two frames run. It then checks that the GameManager
 * object carries the six manager components, that the game manager hands out the harness's Lua
 * state, and that the entry script set its marker.
 */
using SimpleFramework.Manager;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void GlobalGeneratorRegistersManagersAndRunsTheEntryScript()
    {
        GameHarness.Start(GameHarness.Folder("start"));
        GameHarness.Frames(2);

        GameObject manager = GameObject.Find("GameManager");
        Assert.NotNull(manager);
        Assert.NotNull(manager.GetComponent<PanelManager>());
        Assert.NotNull(manager.GetComponent<ResourceManager>());
        Assert.NotNull(manager.GetComponent<GameManager>());
        Assert.NotNull(manager.GetComponent<ResourceUpdateManager>());
        Assert.NotNull(manager.GetComponent<NetworkDetecting>());
        Assert.NotNull(manager.GetComponent<PlatformReCommondManager>());
        Assert.Same(GameHarness.Lua, ioo.gameManager.GetLuaScriptMgr());
        Assert.Equal("entry script ran", GameHarness.Lua.lua["started"]);
    }
}
