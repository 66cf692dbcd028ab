// The cross-platform layer and the recommended-apps manager, called from Lua through their wraps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test, so logs starts empty every time. Dispose puts back
/// the desktop platform and clears AndroidBridge.Failure, so a later test does not inherit Android
/// or a failing bridge.
/// </summary>
public class PlatformTests : IDisposable
{
    /// <summary>
    /// Entries read "type text", for example "Exception bridge down", which is why the Android test
    /// matches on StartsWith("Exception"). The log callback adds under a lock.
    /// </summary>
    readonly List<string> logs = new List<string>();

    public PlatformTests()
    {
        Application.logMessageReceived += OnLog;
        // Removes bridge calls recorded by earlier tests, so the Contains and Single checks see
        // only this test's calls; a leftover select call would make Single throw.
        AndroidBridge.Calls.Clear();
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        Application.platform = RuntimePlatform.LinuxPlayer;
        AndroidBridge.Failure = null;
    }

    void OnLog(string text, string stack, LogType type) { lock (logs) logs.Add(type + " " + text); }

    // Starts the game on the platform test data; the platform choice is made afresh.
    static void Start(RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
    {
        Application.platform = platform;
        // Sets the private static field instance to null through reflection. The name must match
        // exactly: otherwise GetField returns null and SetValue throws a NullReferenceException.
        typeof(CrossPlatformInterface).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        GameHarness.Start(GameHarness.Folder("platform"));
    }

    static object[] Call(string name) { return GameHarness.Lua.CallLuaFunction("PlatformTest." + name); }

    static List<string> LuaCalls()
    {
        // Reads the Lua global table calls in order and casts each entry to string; a non-string
        // entry would throw InvalidCastException.
        var t = (LuaInterface.LuaTable)GameHarness.Lua.lua["calls"];
        return t.ToArray().Select(o => (string)o).ToList();
    }

    [Fact]
    public void PlatformChoiceFollowsTheStartSetting()
    {
        Start();
        Assert.Equal(typeof(CrossPlatform), Call("Instance")[0].GetType());
        // The second Start in the same test shows that the reset in Start lets a new run pick a
        // different class.
        Start(RuntimePlatform.Android);
        Assert.IsType<AndroidCrossPlatform>(Call("Instance")[0]);
    }

    [Fact]
    public void DeviceInfoComesFromTheDesktopClass()
    {
        Start();
        // The pipe-separated string has ten fields. The fifth is a machine-dependent directory, so
        // only its existence is checked; the four before it and the five after it are fixed.
        string[] info = ((string)Call("DeviceInfo")[0]).Split('|');
        Assert.Equal(new[] { "0EA9EAEF99188213D156308B8F11FFFF", "src@a_01", "ios", "3.4.0" }, info.Take(4));
        Assert.True(System.IO.Directory.Exists(info[4]));
        Assert.Equal(new[] { "1", "12", "service.platform.example", "true", "13000000000" }, info.Skip(5));
    }

    [Fact]
    public void SimulatedLoginsReachLuaTwoSecondsLaterOnTheMainThread()
    {
        Start();
        Call("Logins");
        // Only the 1SDK login answers at once.
        Assert.Equal(new[] { "EditorLoginTest 34 PASSWORD_HASH_PLACEHOLDER TestPlayer" }, LuaCalls());
        float asked = Time.time;
        // There are five calls in all: the immediate one and four delayed ones. The range accepts
        // arrival one harness step early or up to three steps late.
        GameHarness.Until(() => LuaCalls().Count == 5);
        Assert.InRange(Time.time - asked, 2f - GameHarness.Step, 2f + 3 * GameHarness.Step);
        Assert.Contains("EditorLoginTest 8944040 PASSWORD_HASH_PLACEHOLDER Test User5", LuaCalls());
        // Four of the five calls carry TestPlayer: the immediate one plus three delayed ones. The
        // fourth delayed call carries Test User5.
        Assert.Equal(4, LuaCalls().Count(c => c == "EditorLoginTest 34 PASSWORD_HASH_PLACEHOLDER TestPlayer"));
    }

    [Fact]
    public void SimulatedPurchasesPassTheirValueAndRefuseTextThatIsNoNumber()
    {
        Start();
        object[] bad = Call("Purchases");
        // The nine values are compared as an ordered sequence, so each purchase must reach Lua in
        // this order.
        Assert.Equal(new[] { -46, -202, -15, -7, -8, -522, -523, -30, -408 }.Select(v => "GetVipFreeScore " + v), LuaCalls());
        Assert.Equal(false, bad[0]);
        Assert.Contains("format", (string)bad[1]);
    }

    [Fact]
    public void AccountsListBindPhoneAndParseTheTextForm()
    {
        Start();
        object[] r = Call("Accounts");
        Assert.Equal(0.0, Convert.ToDouble(r[0]));
        Assert.Null(r[1]);
        Assert.StartsWith("2@PKPK@player1@PKPK@", (string)r[2]);
        Assert.Equal(new[] { "OnCYCommandResultNotify 1 2 success" }, LuaCalls());

        var bean = new AccountBean();
        // The first separator is written in lower case and still parses, so the test expects the
        // separator to match without regard to case.
        bean.Inter("7@splite@tom@SPLITE@Tommy@SPLITE@http://127.0.0.1/a.png");
        Assert.Equal((7, "tom", "Tommy", "http://127.0.0.1/a.png"), (bean.mUserID, bean.mUserName, bean.mNickName, bean.mAvatar));
        // Text with only two fields leaves the bean unchanged: mUserID stays 7 from the previous
        // parse.
        bean.Inter("8@SPLITE@short");
        Assert.Equal(7, bean.mUserID);
        Assert.Throws<FormatException>(() => bean.Inter("x@SPLITE@a@SPLITE@b@SPLITE@c"));
    }

    [Fact]
    public void ToolsGiveATextureRoundTripTextAndReportTheAvatar()
    {
        Start();
        object[] r = Call("Tools");
        var texture = Assert.IsType<Texture2D>(r[0]);
        // The built-in head bytes are no image: the texture keeps its 8 x 8 size.
        Assert.Equal((8, 8, 64), (texture.width, texture.height, texture.GetPixels32().Length));
        Assert.Equal("捕鱼 fish", r[1]);
        Assert.Equal(false, r[2]);
        Assert.Equal(false, r[3]);
        // Two separate upload notifications with the same value are expected.
        Assert.Equal(2, LuaCalls().Count(c => c == "AvatarUploadSuccess 72ab6fe99aa27c458fc6c1b2fce7e0f4"));
        // The spacing inside these fragments is literal; Contains matches it character for
        // character.
        Assert.Contains(logs, l => l.Contains("OnShowPortraitWebview  url:http://127.0.0.1/page"));
        Assert.Contains(logs, l => l.Contains("OnUpZipFile  inZipFile:a.zip   folderPath:out"));
        Assert.Contains(logs, l => l.Contains("funcNameValue:APPMainGameForUser2DFish"));
    }

    [Fact]
    public void AndroidReachesTheJavaBridgeAndAPurchaseStaysUnpaid()
    {
        // The data folder's android.json answers the network check and the account.
        Start(RuntimePlatform.Android);
        Assert.DoesNotContain(logs, l => l.Contains("Update failed"));
        object[] answers = Call("Android");
        Assert.Equal(true, answers[1]);
        Assert.Equal("Tommy", Assert.IsType<AccountBean>(answers[2]).mNickName);
        // Flattens each bridge call to "Method(arg1,arg2)" so the checks below compare plain
        // strings.
        var calls = AndroidBridge.Calls.Select(c => c.Method + "(" + string.Join(",", c.Args) + ")").ToList();
        Assert.Contains("OnLoginAccount(player1,secret)", calls);
        Assert.Contains("PurchasePacketIDWith1SDKPay(12,600,gold,2)", calls);
        Assert.Contains("GetUUID()", calls);
        Assert.Contains("CheckNetConnect()", calls);
        // Ninety frames with no Lua callback: nothing on the Android path reports the purchase
        // back as paid.
        GameHarness.Frames(90);
        Assert.Empty(LuaCalls());

        // From here every bridge call throws. The wrapper logs the exception and still returns the
        // desktop answer.
        AndroidBridge.Failure = new InvalidOperationException("bridge down");
        object[] r = Call("Android");
        // The desktop fallback answers the device query.
        Assert.Equal("0EA9EAEF99188213D156308B8F11FFFF", r[0]);
        Assert.Contains(logs, l => l.StartsWith("Exception") && l.Contains("bridge down"));
        Assert.Empty(LuaCalls());
    }

    [Fact]
    public void RecommendedAppsAreReadFromTheDataFolderAndForwarded()
    {
        Start(RuntimePlatform.Android);
        object[] r = Call("ReCommond");
        Assert.Equal(2.0, Convert.ToDouble(r[0]));
        Assert.Equal("Cards", r[1]);
        Assert.Equal("recommond/cards.png", r[2]);
        // Single requires exactly one select call, and its arguments are compared as an object
        // array in order.
        var select = AndroidBridge.Calls.Single(c => c.Method == "PlartformSelectRecommond");
        Assert.Equal(new object[] { "test.cards", "http://127.0.0.1/cards.apk" }, select.Args);
    }
}
