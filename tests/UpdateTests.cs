/*
 * Tests the resource update against a local static server that serves a file list: a header line
 * with "core", two numbers and a base URL, then one "name md5" line per file. The game starts in
 * update mode, downloads each listed file, checks its MD5 and writes the list into the data
 * folder. It reports a state code through updataDelegate and progress through
 * updateResourceDelegate. StartUpdate sets static configuration, so each test restores UpdateMode
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using SimpleFramework;
using UnityEngine;
using Xunit;

public class UpdateTests
{
    /// <summary>
    /// Lowercase hex MD5 of the UTF-8 bytes, used to build the list lines the update checks
    /// downloads against.
    /// </summary>
    static string Md5(string text) { return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text))); }

    // Starts the game in update mode on the "update" data folder, with the file list at the server.
    static List<int> StartUpdate(StaticServer server, string data, RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
    {
        // All of these statics must be set before GameHarness.Start, because the game reads them
        // while starting.
        Application.platform = platform;
        AppConst.UpdateMode = true;
        AppConst.UpdateUrl = server.Url + "flist.txt";
        AppConst.CoreVersion = 2;
        GameHarness.Start(data);
        var states = new List<int>();
        // Each state code the game reports is appended here, so tests poll for a non-empty list.
        ioo.gameManager.updataDelegate = states.Add;
        return states;
    }

    [Theory]
    [InlineData(RuntimePlatform.LinuxPlayer)]
    [InlineData(RuntimePlatform.IPhonePlayer)]
    public void UpdateDownloadsListedFilesChecksMd5AndWritesTheList(RuntimePlatform platform)
    {
        using var server = new StaticServer();
        server.Put("res/lua/a.lua", "return 1");
        server.Put("res/b.txt", "broken", "bee");  // the first answer fails the MD5 check, the second passes
        // Entry names are relative to the header's base URL, so "lua/a.lua" is fetched from
        // res/lua/a.lua.
        string list = "core 0 2 " + server.Url + "res/\nlua/a.lua " + Md5("return 1") + "\nb.txt " + Md5("bee") + "\n";
        server.Put("flist.txt", list);
        string data = GameHarness.Folder("update");
        // A stale local copy proves the download overwrites existing files.
        File.WriteAllText(data + "/b.txt", "old");
        try
        {
            List<int> states = StartUpdate(server, data, platform);
            var told = new List<string>();
            // The callback receives name, total and index; the final call has an empty name and
            // index equal to the total, as the expected " 2/2" shows.
            ResourceUpdateManager.GetInstance().updateResourceDelegate = (name, count, index) => told.Add(name + " " + index + "/" + count);
            HttpTests.Wait(() => states.Count > 0);

            Assert.Equal(new[] { 2 }, states);
            Assert.Equal(new[] { "lua/a.lua 0/2", "b.txt 1/2", " 2/2" }, told);
            Assert.Equal("return 1", File.ReadAllText(data + "/lua/a.lua"));
            Assert.Equal("bee", File.ReadAllText(data + "/b.txt"));
            // Two hits, because the first answer "broken" fails the MD5 check and the second
            // answer "bee" passes.
            Assert.Equal(2, server.HitsOf("res/b.txt"));
            Assert.Equal(list, File.ReadAllText(data + "/flist.txt"));
            Assert.True(ioo.gameManager.gameNoUpdate);

            ResourceUpdateManager.GetInstance().DeleteLastDownloadFileList();
            Assert.False(File.Exists(data + "/LastdownFList.txt"));
            // With the last list deleted, StartResourceUpdate hands the list text to the Lua
            // global "handed".
            ResourceUpdateManager.GetInstance().StartResourceUpdate(list);
            Assert.Equal(list, GameHarness.Lua.lua["handed"]);
        }
        finally { AppConst.UpdateMode = false; Application.platform = RuntimePlatform.LinuxPlayer; }
    }

    [Fact]
    public void UpdateRefusesNamesOutsideTheDataFolderAndForcedCoreUpdateCallsAppUpdate()
    {
        using var server = new StaticServer();
        server.Put("res/c.txt", "sea");
        server.Put("res/evil.txt", "evil");
        // The server answers the list twice: first with an entry that climbs out of the data
        // folder, then with a header whose second number is 3.
        server.Put("flist.txt", "core 0 2 " + server.Url + "res/\n../evil.txt " + Md5("evil") + "\nc.txt " + Md5("sea") + "\n",
            "core 1 3 " + server.Url + "res/\n");
        string data = GameHarness.Folder("update");
        var logs = new List<string>();
        Application.LogCallback log = (text, trace, type) => logs.Add(text);
        Application.logMessageReceived += log;
        try
        {
            List<int> states = StartUpdate(server, data);
            HttpTests.Wait(() => states.Count > 0);
            Assert.Equal(new[] { 400 }, states);
            Assert.True(ioo.gameManager.updateCheckFalid);
            Assert.False(File.Exists(Path.Combine(data, "..", "evil.txt")));
            // The escaping name is never requested, yet the next valid entry is still downloaded.
            Assert.Equal(0, server.HitsOf("evil.txt"));
            Assert.Equal("sea", File.ReadAllText(data + "/c.txt"));

            // The update button: drops the last list and checks again; the new list forces a core update.
            ResourceUpdateManager.GetInstance().DeleteLastDownloadFileList();
            ioo.gameManager.StartCoroutine(ioo.gameManager.OnUpdateResource());
            // The forced core update is detected by its log line, and no new state code is
            // reported.
            HttpTests.Wait(() => logs.Contains("OnAppUpdate  appUpdateContent:"));
            Assert.False(File.Exists(data + "/LastdownFList.txt"));
            Assert.Equal(new[] { 400 }, states);
        }
        finally { Application.logMessageReceived -= log; AppConst.UpdateMode = false; }
    }
}
