/*
 * Drives the Lua HTTP helpers from the http data folder against a loopback StaticServer. Lua get,
 * texture and post start requests whose replies land in Lua's got table under a key, and Got reads
 * them back by dotted paths. Wait steps the engine loop in real time until a reply arrives. The
 * tests check shared downloads, error reports, the dropping of unanswered requests after 40 s,
 * texture decoding and multipart bodies.
 */
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class HttpTests
{
    /// <summary>
    /// A missing entry reads as null, which the tests take as no reply yet.
    /// </summary>
    static object Got(string path) { return GameHarness.Lua.lua["got." + path]; }
    static void Call(string fn, params object[] args) { GameHarness.Lua.CallLuaFunction(fn, args); }

    /// <summary>Steps frames while the loopback answer comes in real time (at most 5 s).</summary>
    internal static void Wait(System.Func<bool> done)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        // Each 2 ms sleep gives socket threads real time between frames.
        while (!done() && clock.ElapsedMilliseconds < 5000) { EngineLoop.Step(); System.Threading.Thread.Sleep(2); }
        Assert.True(done(), "no answer in 5 s");
    }

    [Fact]
    public void LuaGetSharesOneDownloadForTwoRequests()
    {
        using var server = new StaticServer();
        server.Put("a.txt", "hello");
        GameHarness.Start(GameHarness.Folder("http"));
        string url = server.Url + "a.txt";

        Call("get", url, "one");
        Call("get", url, "two");
        Assert.Equal(true, GameHarness.Lua.CallLuaFunction("requesting", url)[0]);
        Wait(() => Got("two") != null && Got("one") != null);
        GameHarness.Frames(2);

        Assert.Equal("hello", Got("one.result"));
        Assert.Equal("hello", Got("two.result"));
        Assert.Equal(url, Got("one.url"));
        Assert.Null(Got("one.err"));
        // One hit shows the second get joined the first download.
        Assert.Equal(1, server.HitsOf("a.txt"));
        Assert.Equal(false, GameHarness.Lua.CallLuaFunction("requesting", url)[0]);
    }

    [Fact]
    public void LuaGetReportsUnreachableAndDropsAnswersAfter40Seconds()
    {
        // Not in a using: the test disposes it midway so the hanging request fails late.
        var server = new StaticServer();
        GameHarness.Start(GameHarness.Folder("http"));
        string hang = server.Url + "hang/x";

        // Loopback port 1 gives a quick failure: an empty result with an error text.
        Call("get", "http://127.0.0.1:1/none", "refused");
        Call("get", hang, "late");
        Wait(() => Got("refused") != null);
        Assert.Equal("", Got("refused.result"));
        Assert.False(string.IsNullOrEmpty((string)Got("refused.err")));

        // Steps until the hanging URL is no longer requested, allowing up to 45 s; the next assert
        // shows it took over 40 s.
        GameHarness.Until(() => !(bool)GameHarness.Lua.CallLuaFunction("requesting", hang)[0], 45f);
        Assert.True(Time.realtimeSinceStartup > 40f);
        server.Dispose();  // the late answer (an error now) comes after the drop
        GameHarness.Frames(30);
        // No entry shows the answer after the drop never reached Lua.
        Assert.Null(Got("late"));
    }

    [Fact]
    public void LuaTextureGetGivesTexture2D()
    {
        using var server = new StaticServer();
        // The bytes are only a signature and an image header; the asserts expect them to give a 3
        // by 2 texture.
        byte[] png = new byte[24];
        new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 3, 0, 0, 0, 2 }.CopyTo(png, 0);
        server.Put("t.png", png);
        GameHarness.Start(GameHarness.Folder("http"));

        Call("texture", server.Url + "t.png", "tex");
        Wait(() => Got("tex") != null);

        var tex = Assert.IsType<Texture2D>(Got("tex.result"));
        Assert.Equal(3, tex.width);
        Assert.Equal(2, tex.height);
    }

    [Fact]
    public void LuaFormPostSendsFieldsAndBinaryData()
    {
        using var server = new StaticServer();
        server.Put("form", "ok");
        GameHarness.Start(GameHarness.Folder("http"));

        Call("post", server.Url + "form", "sent");
        Call("post", server.Url + "form", "again");
        System.Threading.Thread.Sleep(500);  // both answers come in within one frame
        Wait(() => Got("sent") != null && Got("again") != null);

        Assert.Null(Got("sent.err"));
        Assert.Equal("ok", Got("sent.result"));
        Assert.Equal("ok", Got("again.result"));
        Assert.Equal(2, server.Posts.Count);
        var (type, body) = server.Posts.First();
        Assert.StartsWith("multipart/form-data", type);
        // Latin-1 maps each byte to one char, so the raw bytes 0, 1 and 255 can be found in the
        // text.
        string text = Encoding.Latin1.GetString(body);
        Assert.Contains("name=name", text);
        Assert.Contains("fish", text);
        Assert.Contains("name=score", text);
        Assert.Contains("12", text);
        Assert.Contains("name=data", text);
        Assert.Contains("\0\u0001\u00ff", text);
    }
}
