// The hall and room connections, the frame codec, the settings and chat, from Lua through the wraps,
// against the game-server stand-in on loopback.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
    /// <summary>
    /// Every Unity log text during the test; Logged and the counts search it, and it is concurrent
    /// because socket threads log too.
    /// </summary>
    readonly ConcurrentQueue<string> log = new ConcurrentQueue<string>();
    /// <summary>
    /// Built with the packet's encode and decode maps, so its frames match the client codec.
    /// </summary>
    readonly GameServer server = new GameServer(Packet.netskp_encodeMap, Packet.netskp_decodeMap);

    /// <summary>
    /// xUnit makes a new instance per test, so each test resets the singletons, starts a fresh game
    /// and hooks the log, and Dispose undoes it.
    /// </summary>
    public NetTests()
    {
        // the protocol singletons keep the Lua manager of the game that made them
        foreach (Type t in new[] { typeof(HallProtocol), typeof(RoomProtocol), typeof(GameCenter) })
            t.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        GameHarness.Start(GameHarness.Folder("net"));
        Application.logMessageReceived += OnLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        // Both connections close before the server, since a test may leave either open.
        GameCenter.GetInstance().CloseHallConnect();
        GameCenter.GetInstance().ClosecRoomConnect();
        server.Dispose();
    }

    void OnLog(string text, string stack, LogType type) { log.Enqueue(text); }

    object[] Call(string name, params object[] args) { return GameHarness.Lua.CallLuaFunction(name, args); }

    // Real sockets need real time: steps frames (when the callback comes through the main thread)
    // and sleeps, for at most 5 s.
    void Wait(Func<bool> done, bool frames = true)
    {
        // Pass frames as false when the condition is set on a socket thread and no frame step is
        // needed.
        for (int i = 0; i < 500 && !done(); i++)
        {
            if (frames) GameHarness.Frames(1);
            Thread.Sleep(10);
        }
        Assert.True(done());
    }
    void ConnectHall(string host = null, int port = 0)
    {
        // Counting earlier successes first makes the wait need a new one, so one test can connect
        // several times.
        int connected = log.Count(t => t.StartsWith("hallConnectSuccess"));
        // Port 0 means the server's port.
        Call("NetTest.ConnectHall", port > 0 ? port : server.Port, host);
        Wait(() => log.Count(t => t.StartsWith("hallConnectSuccess")) > connected, false);
    }
    int Count(string text) { return log.Count(t => t == text); }
    int Count(Func<string, bool> match) { return log.Count(match); }
    static object Field(object o, string name)
    {
        // Reads a private instance field by reflection; a wrong name ends in a null reference.
        return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }
    bool Logged(string text) { return log.Contains("net: " + text); }
    // the hall socket's receiving and frame threads
    static Thread[] HallThreads()
    {
        object socket = Field(GameCenter.GetInstance(), "hallConnection");
        return new[] { (Thread)Field(socket, "receiveSorketDataThread"), (Thread)Field(socket, "analysePackListThread") };
    }
    bool ServerGot(int cmd, string text)
    {
        // Matches a received frame by command and UTF-8 text.
        return server.Received.Any(f => f.cmd == cmd && Encoding.UTF8.GetString(f.data) == text);
    }

    [Fact]
    public void HallConnectsLogsInSendsReceivesLosesAndTimesOut()
    {
        ConnectHall();
        Thread[] threads = HallThreads();

        Call("NetTest.Login", "token-1");
        // 256 carries the login token; the reply then reaches Lua under the same command.
        Wait(() => ServerGot(256, "token-1"), false);
        Wait(() => Logged("hall 256 token-1"));

        // 0x010203 is 66051, the decimal that Lua logs.
        Call("NetTest.SendHall", 0x010203, "hello");
        Wait(() => Logged("hall 66051 hello"));
        Assert.True(ServerGot(0x010203, "hello"));

        // Dropping the client must give the lost event and end both threads.
        server.DropClients();
        Wait(() => Logged("hall lost"), false);
        Wait(() => threads.All(t => !t.IsAlive), false);

        ConnectHall();
        threads = HallThreads();
        Call("NetTest.CloseHall");
        // A close from Lua shows at the server as no clients.
        Wait(() => server.ClientCount == 0, false);
        Wait(() => threads.All(t => !t.IsAlive), false);

        // With the server gone, a connect to its port is told as a timeout.
        server.Dispose();
        Call("NetTest.ConnectHall", server.Port);
        Wait(() => Logged("hall timeout"), false);

        // an IPv6 address gets an IPv6 socket; a name that does not resolve is told as a timeout
        TcpListener v6 = new TcpListener(IPAddress.IPv6Loopback, 0);
        v6.Start();
        // The listener only has to accept, so it stops right after the connect.
        ConnectHall("::1", ((IPEndPoint)v6.LocalEndpoint).Port);
        threads = HallThreads();
        v6.Stop();
        Call("NetTest.CloseHall");
        Wait(() => threads.All(t => !t.IsAlive), false);  // a late "lost" would drop the next socket
        Call("NetTest.ConnectHall", server.Port, "nonexistent.invalid");
        // Two timeouts in all: the gone server's port and the name that does not resolve.
        Wait(() => Count("net: hall timeout") == 2, false);
    }

    [Fact]
    public void RoomConnectsSendsReceivesReconnectsGivesUpAndCloses()
    {
        object room = RoomProtocol.GetInstance();
        Call("NetTest.Room", "ConnectToRoom", "127.0.0.1", server.Port);
        Wait(() => Count("net: room connected") == 1, false);
        // the socket thread queues the detecting start after telling Lua
        NetworkDetecting detecting = ioo.gameManager.GetComponent<NetworkDetecting>();
        // The ip field set on the detecting component shows the queued start ran, which needs
        // frames.
        Wait(() => "127.0.0.1".Equals(Field(detecting, "ip")));

        Call("NetTest.Room", "sendMessageToRoom", 0x020304, "fire");
        Wait(() => Logged("room 131844 fire"));
        Assert.True(ServerGot(0x020304, "fire"));

        // 20 s without data at game level: the heart timer's check reconnects
        object pages = GamePageStackManager.Instance;
        FieldInfo level = pages.GetType().GetField("currentlevel", BindingFlags.Instance | BindingFlags.NonPublic);
        // Level 5 is the game page level, set directly so the heart check acts as in a game.
        level.SetValue(pages, Enum.ToObject(level.FieldType, 5));
        // 21 s back is past the 20 s limit.
        room.GetType().GetField("lastHeartTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(room, DateTime.Now.AddSeconds(-21));
        Call("NetTest.Room", "RecvLastDataOverTwenty", null, null);
        Wait(() => Logged("tip 正在努力重新连接网络中..."));
        Reconnected(() => Count("net: room connected") == 2);

        // the server stays gone: each failed try asks for the next, until the count is spent
        int port = server.Port;
        server.Dispose();
        // Each of seven tries is checked in turn: a new connect start, then its timeout; after the
        // seventh comes the give-up tip.
        for (int i = 1; i <= 7; i++)
            Reconnected(() => Count("net: room timeout") == i);
        Wait(() => Logged("tip 网络异常 请检查网络设置"));
        // One tip per try: the successful reconnect and the seven that timed out.
        Assert.Equal(8, Count("net: tip 正在努力重新连接网络中..."));
        Assert.Equal(7, Count("net: room timeout"));

        // Same port, so the forced reconnect reaches the new server.
        using (GameServer again = new GameServer(Packet.netskp_encodeMap, Packet.netskp_decodeMap, port))
        {
            Call("NetTest.Room", "ForceReconnect");
            Reconnected(() => Count("net: room connected") == 3);

            // Read anew each time, as closing sets the field to null.
            System.Timers.Timer heart() { return (System.Timers.Timer)Field(room, "heartTimer"); }
            Call("NetTest.Room", "turnOffCheckHeart");
            Assert.False(heart().Enabled);
            Call("NetTest.Room", "turnOnCheckHeartForOnApplicationPause");
            Assert.True(heart().Enabled);

            Call("NetTest.Room", "CloseRoomConnect");
            Assert.Null(heart());
            Wait(() => again.ClientCount == 0, false);

            Call("NetTest.Room", "ConnectToRoom", "127.0.0.1", again.Port);
            Wait(() => Count("net: room connected") == 4, false);
            // Destroying the resources clears the timer and drops the client, like a close.
            Call("NetTest.Room", "DestoryInstanceResource");
            Assert.Null(heart());
            Wait(() => again.ClientCount == 0, false);
        }
    }

    // steps frames until the queued reconnect has started its connection, then waits for the
    // socket's answer, which comes on a socket thread
    void Reconnected(Func<bool> done)
    {
        // Counting earlier connect starts makes the first wait need a new one; done is then waited
        // on without frames.
        int n = Count(t => t.StartsWith("GameCenter--------connectRoomServer"));
        Wait(() => Count(t => t.StartsWith("GameCenter--------connectRoomServer")) > n);
        Wait(done, false);
    }

    [Fact]
    public void FramesAreMappedAndCheckedAndABadChecksumIsNotPassedOn()
    {
        ConnectHall();

        byte[] all = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
        // All 256 byte values go through the mapped encoding; LuaStringBuffer passes them as raw
        // bytes.
        Call("NetTest.SendHall", 0x0A0B0C, new LuaInterface.LuaStringBuffer(all));
        Wait(() => server.Received.Any(f => f.cmd == 0x0A0B0C && f.data.SequenceEqual(all)), false);

        // 0x000300 is 768 in the logged line.
        server.SendToAll(server.Encode(0x000300, Encoding.UTF8.GetBytes("good")));
        Wait(() => Logged("hall 768 good"));

        byte[] bad = server.Encode(0x000301, Encoding.UTF8.GetBytes("bad"));
        // Flipping bits in byte 2 spoils the frame, so the client logs a decode failure.
        bad[2] ^= 0x5A;
        server.SendToAll(bad);
        Wait(() => log.Any(t => t.Contains("Failed to decoderSocketData")), false);
        // the bad frame is dropped and the next one still reaches Lua
        server.SendToAll(server.Encode(0x000302, Encoding.UTF8.GetBytes("next")));
        Wait(() => Logged("hall 770 next"));
        // 769, the bad frame's command, never reaches Lua.
        Assert.DoesNotContain(log, t => t.StartsWith("net: hall 769"));
    }

    [Fact]
    public void SettingsAreReadAndWrittenFromLua()
    {
        object[] r = Call("NetTest.Settings");
        ServerInfo a = (ServerInfo)r[0], b = (ServerInfo)r[1];
        // Tuples compare host, port and isDomain in one assert.
        Assert.Equal(("127.0.0.1", 7001, false), (a.host, a.port, a.isDomain));
        Assert.Equal(("localhost", 7002, true), (b.host, b.port, b.isDomain));
        Assert.Equal(true, r[2]);
        // Convert accepts whichever number type Lua returns.
        Assert.Equal(25.0, Convert.ToDouble(r[3]));
        Assert.Equal(Com.Garledor.Lib.Game.Setting.PlatformType.IOS, r[4]);
        Assert.Equal(CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformUDID(), r[5]);
        Assert.Equal(CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformSource(), r[6]);
        Assert.Equal(true, r[7]);
    }

    [Fact]
    public void SendInfoPutsTheTextOnTheHallConnection()
    {
        ConnectHall();

        // The notification puts the text on the hall socket as ChatProxy.CMD_CHAT in UTF-8.
        AppFacade.Instance.SendNotification("sendInfo", "你好 fish");
        Wait(() => ServerGot(ChatProxy.CMD_CHAT, "你好 fish"), false);
    }
}
