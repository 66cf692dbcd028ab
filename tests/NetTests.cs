// The hall and room connections, the frame codec, the settings and chat, from Lua through the wraps,
// against the game-server stand-in on loopback.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using com.garledor.definition;
using com.garledor.net;
using Com.Garledor.Lib.Game;
using UnityEngine;
using Xunit;

public class NetTests : IDisposable
{
    readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>();
    readonly GameServer server = new GameServer(Packet.netskp_encodeMap, Packet.netskp_decodeMap);

    public NetTests()
    {
        GameHarness.Start(GameHarness.Folder("net"));
        Application.logMessageReceived += OnLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        server.Dispose();
    }

    void OnLog(string text, string stack, LogType type) { log.Enqueue(text); }

    object[] Call(string name, params object[] args) { return GameHarness.Lua.CallLuaFunction(name, args); }

    // Real sockets need real time: steps frames (when the callback comes through the main thread)
    // and sleeps, for at most 5 s.
    void Wait(Func<bool> done, bool frames = true)
    {
        for (int i = 0; i < 500 && !done(); i++)
        {
            if (frames) GameHarness.Frames(1);
            Thread.Sleep(10);
        }
        Assert.True(done());
    }
    void ConnectHall()
    {
        int connected = log.Count(t => t.StartsWith("hallConnectSuccess"));
        Call("NetTest.ConnectHall", server.Port);
        Wait(() => log.Count(t => t.StartsWith("hallConnectSuccess")) > connected, false);
    }
    bool Logged(string text) { return log.Contains("net: " + text); }
    bool ServerGot(int cmd, string text)
    {
        return server.Received.Any(f => f.cmd == cmd && Encoding.UTF8.GetString(f.data) == text);
    }

    [Fact]
    public void SettingsAreReadAndWrittenFromLua()
    {
        object[] r = Call("NetTest.Settings");
        ServerInfo a = (ServerInfo)r[0], b = (ServerInfo)r[1];
        Assert.Equal(("127.0.0.1", 7001, false), (a.host, a.port, a.isDomain));
        Assert.Equal(("localhost", 7002, true), (b.host, b.port, b.isDomain));
        Assert.Equal(true, r[2]);
        Assert.Equal(25.0, Convert.ToDouble(r[3]));
        Assert.Equal(Com.Garledor.Lib.Game.Setting.PlatformType.IOS, r[4]);
        Assert.Equal(CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformUDID(), r[5]);
        Assert.Equal(CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformSource(), r[6]);
        Assert.Equal(true, r[7]);
    }
}
