/*
 * The start: does the Unity engine's part and no more. It takes the folders and the platform from
 * the arguments (or the environment), makes the scene's objects (LoadScene, which the tests call too)
 * and runs the frame loop in real time until the program quits or is stopped (Ctrl+C).
 *
 *   dotnet run --project host -- [--data DIR] [--content DIR] [--platform NAME]
 *
 * --data      the data folder (Application.persistentDataPath; env GAME_DATA): lua/main.lua is the entry script
 * --content   the content folder (Application.streamingAssetsPath; env GAME_CONTENT)
 * --platform  a RuntimePlatform name such as LinuxPlayer or Android (env GAME_PLATFORM)
 * --server    PORT: runs only the game-server stand-in on 127.0.0.1:PORT until Ctrl+C
 */
using System;
using System.IO;
using System.Threading;
using SimpleFramework;
using com.garledor.definition;
using UnityEngine;

public static class Program
{
    /// <summary>The scene: its NGUI camera tagged "GuiCamera" (the pages' parent), then GlobalGenerator.</summary>
    public static void LoadScene()
    {
        new GameObject("Camera", typeof(Camera)) { tag = "GuiCamera" };
        new GameObject("GlobalGenerator").AddComponent<GlobalGenerator>();
    }

    static int Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            string value = args[i + 1];
            switch (args[i])
            {
                case "--data": Application.persistentDataPath = Path.GetFullPath(value).TrimEnd('/'); break;
                case "--content": Application.streamingAssetsPath = Path.GetFullPath(value).TrimEnd('/'); break;
                case "--platform": Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), value); break;
                case "--server": return GameServer.Run(int.Parse(value), Packet.netskp_encodeMap, Packet.netskp_decodeMap);
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }
        Directory.CreateDirectory(Application.persistentDataPath);
        Debug.Log("data " + Application.persistentDataPath + ", content " + Application.streamingAssetsPath + ", platform " + Application.platform);

        var stop = new CancellationTokenSource();
        Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Cancel(); };
        LoadScene();
        EngineLoop.Run(Application.targetFrameRate, stop.Token);
        return 0;
    }
}
