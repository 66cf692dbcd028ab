using System.Collections.Generic;
using System.IO;
using Xunit;

public class ExtractTests
{
    [Fact]
    public void FirstStartExtractsTheContentFolderThenRunsTheEntry()
    {
        string content = GameHarness.Folder("content"), data = GameHarness.Folder();
        GameHarness.Start(data, content);
        var told = new List<string>();
        ioo.gameManager.uncompressDelegate = (name, count, index) => told.Add(name + " " + index + "/" + count);
        Assert.Null(GameHarness.Lua.lua["started"]);
        GameHarness.Frames(6);

        told.Sort();
        Assert.Equal(new[] { "flist.txt 1/2", "lua/main.lua 2/2" }.Length, told.Count);
        Assert.Contains(told, t => t.StartsWith("lua/main.lua ") && t.EndsWith("/2"));
        Assert.Equal(File.ReadAllText(content + "/flist.txt"), File.ReadAllText(data + "/flist.txt"));
        Assert.Equal("entry script ran", GameHarness.Lua.lua["started"]);
        Assert.True(ioo.gameManager.checknetworksuccess);

        // The next start finds the file list and extracts nothing.
        GameHarness.Start(data, content);
        ioo.gameManager.uncompressDelegate = (name, count, index) => told.Add(name);
        GameHarness.Frames(6);
        Assert.Equal(2, told.Count);
        Assert.Equal("entry script ran", GameHarness.Lua.lua["started"]);
    }
}
