using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class NetworkDetectingTests
{
    [Fact]
    public void DetectePingsEvery8SecondsUntilStopped()
    {
        GameHarness.Start(GameHarness.Folder());
        var timeOuts = new List<float>();
        Application.LogCallback log = (text, trace, type) => { if (text.Contains("Time   Out!")) timeOuts.Add(Time.time); };
        Application.logMessageReceived += log;
        try
        {
            NetworkDetecting detector = ioo.gameManager.GetComponent<NetworkDetecting>();
            // An address that never answers (an empty one), so each ping times out whatever the machine's speed.
            detector.Detecte("");
            detector.Detecte("");  // already detecting: no second loop
            // each ping waits 2 s for its answer, then 8 s to the next
            GameHarness.Until(() => Time.time > 23f, 25f);
            Assert.Equal(3, timeOuts.Count);
            Assert.InRange(timeOuts[0], 1.9f, 2.1f);
            Assert.InRange(timeOuts[1] - timeOuts[0], 9.9f, 10.1f);

            detector.StopDetecte();
            GameHarness.Until(() => Time.time > 40f, 30f);
            Assert.Equal(3, timeOuts.Count);

            // A reachable address answers in real time, within the wait.
            detector.Detecte("127.0.0.1");
            while (Time.time < 42.5f) { EngineLoop.Step(); System.Threading.Thread.Sleep(40); }
            Assert.Equal(3, timeOuts.Count);
        }
        finally { Application.logMessageReceived -= log; }
    }
}
