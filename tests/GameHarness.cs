// Starts the game as the host does, with the frame loop stepped by the test at a fixed time step.
using System;
using System.IO;
using System.Reflection;
using PureMVC.Patterns;
using SimpleFramework;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class GameHarness
{
    public const float Step = 1f / 30f;

    /// <summary>A fresh copy of tests/data/NAME (or an empty folder), to use as a data folder.</summary>
    public static string Folder(string name = null)
    {
        string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string from = name == null ? null : Path.Combine(AppContext.BaseDirectory, "data", name);
        if (from != null)
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(dir, Path.GetRelativePath(from, f));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
        return dir;
    }

    /// <summary>Clears the engine and the facade, then starts the game on the data folder.</summary>
    public static void Start(string dataFolder, string contentFolder = null)
    {
        EngineLoop.Reset();
        EngineLoop.FixedStep = Step;
        typeof(Facade).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        typeof(CrossPlatformInterface).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        Application.persistentDataPath = dataFolder;
        Application.streamingAssetsPath = contentFolder ?? dataFolder;
        Program.LoadScene();
        EngineLoop.Step();
    }

    public static LuaInterface.LuaScriptMgr Lua { get { return AppFacade.Instance.GetManager<LuaInterface.LuaScriptMgr>("LuaScriptMgr"); } }

    public static void Frames(int n) { for (int i = 0; i < n; i++) EngineLoop.Step(); }

    /// <summary>Steps frames until the condition holds; fails after the given seconds of game time.</summary>
    public static void Until(Func<bool> done, float seconds = 10f)
    {
        Assert.True(EngineLoop.RunUntil(done, (int)(seconds / Step)), "condition not met in " + seconds + " s");
    }
}
