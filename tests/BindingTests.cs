/*
 * Exercises the Lua bindings of the game's C# types from scripts in the binding data folder. The
 * scripts write files through FileUtility, reach members, types and enum values, trigger an
 * argument-count error, and log through Debugger; Lua functions are also turned into delegates.
 * Start copies the folder, starts the game on it and returns its path, so a test can pass the path
 * to Lua and inspect the files afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

public class BindingTests
{
    static string Start()
    {
        string data = GameHarness.Folder("binding");
        GameHarness.Start(data);
        return data;
    }

    [Fact]
    public void LuaWritesFilesThroughFileUtility()
    {
        string data = Start();
        // The data path is passed in so the script writes under this test's own temporary copy,
        // where the checks then read made/deep, text/note.txt and bytes/data.bin.
        GameHarness.Lua.CallLuaFunction("Binding.WriteFiles", data);

        Assert.True(Directory.Exists(Path.Combine(data, "made", "deep")));
        Assert.Equal("net caught 3 fish", File.ReadAllText(Path.Combine(data, "text", "note.txt")));
        Assert.Equal(new byte[] { 1, 2, 255 }, File.ReadAllBytes(Path.Combine(data, "bytes", "data.bin")));
    }

    [Fact]
    public void InstanceAnswersItsOwnAndItsBaseTypesMembersClassTypeGivesTheTypeAndEnumsGiveValues()
    {
        Start();
        object[] r = GameHarness.Lua.CallLuaFunction("Binding.Instance");

        Assert.Equal(typeof(AndroidCrossPlatform), r[0]);
        Assert.Equal(false, r[1]);
        Assert.Equal(typeof(GameObject), r[2]);
        Assert.Equal(LightType.Point, r[3]);
        Assert.Equal(LightType.Directional, r[4]);
    }

    [Fact]
    public void WrongArgumentCountRaisesTheWrapsMessageWhichPcallCatches()
    {
        Start();
        object[] r = GameHarness.Lua.CallLuaFunction("Binding.WrongCount");

        // r[0] is pcall's false status and r[1] its message, so the wrapper's error reaches Lua as
        // a caught error instead of an exception in the test.
        Assert.Equal(false, r[0]);
        Assert.EndsWith("no overload for method takes '1' arguments", (string)r[1]);
    }

    [Fact]
    public void CreateDelegateCallsLuaWithTheGameObjectAndGivesNullForAnUnregisteredType()
    {
        Start();
        var logs = new List<string>();
        // Only error-level messages are kept, because the unregistered delegate type is expected
        // to be reported as an error.
        Application.LogCallback keep = (text, stack, type) => { if (type == LogType.Error) logs.Add(text); };
        Application.logMessageReceived += keep;
        try
        {
            LuaFunction fn = GameHarness.Lua.GetLuaFunction("Binding.OnObject");
            var call = (Action<GameObject>)DelegateFactory.CreateDelegate(typeof(Action<GameObject>), fn);
            var fish = new GameObject("fish");
            call(fish);
            Assert.Same(fish, GameHarness.Lua.lua["Binding.got"]);

            // Action<int> has no registered factory, so CreateDelegate gives null and logs
            // "Delegate", the full type name and "not register".
            Assert.Null(DelegateFactory.CreateDelegate(typeof(Action<int>), fn));
            Assert.Contains("Delegate " + typeof(Action<int>).FullName + " not register", logs);
        }
        finally { Application.logMessageReceived -= keep; }
    }

    [Fact]
    public void DebuggerLogsTheFormattedTextAtEachLevel()
    {
        Start();
        var logs = new List<string>();
        // Each entry is the log type followed by the text, so the expected list checks both the
        // level and the formatted message; the finally removes the handler even if the call
        // throws.
        Application.LogCallback keep = (text, stack, type) => logs.Add(type + " " + text);
        Application.logMessageReceived += keep;
        try
        {
            GameHarness.Lua.CallLuaFunction("Binding.Log");
        }
        finally { Application.logMessageReceived -= keep; }

        Assert.Equal(new[] { "Log net caught 3", "Warning seat 2", "Error lost" }, logs);
    }
}
