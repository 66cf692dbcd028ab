using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ExtractTests
{
    [Fact]
    public void FirstStartExtractsLuaRunsTheEntryThenShowsTheRestOnTheMainLoadPanel()
    {
        // The content folder: the main-load page's files, the file list and the entry script.
        string content = GameHarness.Folder("pages"), data = GameHarness.Folder();
        foreach (string f in new[] { "flist.txt", "lua/main.lua" })
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "content", f), Path.Combine(content, f), true);
        int others = Directory.GetFiles(content, "*", SearchOption.AllDirectories).Length - 1;
        GameHarness.Start(data, content);
        Assert.Null(GameHarness.Lua.lua["started"]);

        // The entry script opens the main-load page, and its panel is told of each other file copied.
        Transform gui = GameObject.FindWithTag("GuiCamera").transform;
        var shown = new List<string>();
        GameHarness.Until(() =>
        {
            Transform panel = gui.Find("Game_MainLoad_Panel_New/Dynamic");
            string seen = panel == null ? "" : panel.Find("Content").GetComponent<UILabel>().text + panel.Find("Count").GetComponent<UILabel>().text;
            if (seen.Contains("/") && !shown.Contains(seen)) shown.Add(seen);
            return ioo.gameManager.checknetworksuccess;
        });
        Assert.Equal("entry script ran", GameHarness.Lua.lua["started"]);
        var expected = new List<string>();
        for (int i = 1; i <= others; i++) expected.Add("正在解包文件,解包过程不消耗流量 " + i + "/" + others);
        Assert.Equal(expected, shown);
        // Then the panel goes on loading.
        Assert.Equal("正在加载资源......", gui.Find("Game_MainLoad_Panel_New/Dynamic/Content").GetComponent<UILabel>().text);
        Assert.Equal(File.ReadAllText(content + "/flist.txt"), File.ReadAllText(data + "/flist.txt"));
        Assert.True(File.Exists(data + "/LKPY_MainLoad.assetbundle"));

        // The next start finds the file list and extracts nothing.
        GameHarness.Start(data, content);
        var told = new List<string>();
        ioo.gameManager.uncompressDelegate = (name, count, index) => told.Add(name);
        GameHarness.Frames(6);
        Assert.Empty(told);
        Assert.Equal("entry script ran", GameHarness.Lua.lua["started"]);
    }
}
