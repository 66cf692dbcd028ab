/*
 * Runs the main-load page in update mode against a loopback server that at first has no file list,
 * so the check fails and the panel shows an update button in place of the bar. It then feeds
 * extraction progress, serves a list needing nothing, presses the button and waits for 100 % and
 * the login page.
 */
using System;
using System.IO;
using SimpleFramework;
using UnityEngine;
using Xunit;

public class MainLoadTests
{
    [Fact]
    public void MainLoadShowsProgressOffersUpdateAfterFailureAndGoesOnAt100()
    {
        using var server = new StaticServer();  // no file list yet: the first check fails
        string data = GameHarness.Folder("pages");
        // The update main.lua goes in as UpdateFileListHelp.lua, the name DoFile loads below.
        File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "update", "lua", "main.lua"), data + "/lua/UpdateFileListHelp.lua");
        // These statics stay set across tests, so UpdateMode is put back in finally.
        AppConst.UpdateMode = true;
        AppConst.UpdateUrl = server.Url + "flist.txt";
        AppConst.CoreVersion = 2;
        try
        {
            GameHarness.Start(data);
            GameHarness.Lua.DoFile("UpdateFileListHelp");
            Transform gui = GameObject.FindWithTag("GuiCamera").transform;
            GamePageStackManager.Instance.PageInMainLoadStackpage();
            HttpTests.Wait(() => gui.Find("Game_MainLoad_Panel_New") != null && ioo.gameManager.updateCheckFalid);
            Game_MainLoad_Panel panel = gui.Find("Game_MainLoad_Panel_New").GetComponent<Game_MainLoad_Panel>();
            GameHarness.Frames(1);
            Assert.True(panel.updateButton.gameObject.activeSelf);
            Assert.False(panel.progress_bar.gameObject.activeSelf);

            // Extraction progress as GameManager tells it.
            ioo.gameManager.uncompressDelegate("lua/a.lua", 4, 2);
            // 4 files with 2 done: 2 / 4 gives 0.5 on the bar and the label 2/4.
            Assert.Equal(0.5f, panel.progress_bar.value);
            Assert.Equal("2/4", panel.progressNumberCount.text);

            // The update button checks again; the list now needs nothing, so loading runs to 100 % and the login page follows.
            server.Put("flist.txt", "core 0 2 " + server.Url + "res/\n");
            panel.updateButton.gameObject.SendMessage("OnClick");
            Assert.False(panel.updateButton.gameObject.activeSelf);
            HttpTests.Wait(() => GamePageStackManager.Instance.GetCurrentlevel() == (int)GamePageLevel.LEVEL_LOGIN);
            Assert.Equal(1f, panel.progress_bar.value);
            Assert.True(File.Exists(data + "/flist.txt"));
        }
        finally { AppConst.UpdateMode = false; }
    }
}
