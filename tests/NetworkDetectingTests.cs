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
        Application.LogCallback log = (text, trace, type) => { if (text.Contains("Ping  IP :   Time   Out!")) timeOuts.Add(Time.time); };
        Application.logMessageReceived += log;
        try
        {
            NetworkDetecting detector = ioo.gameManager.GetComponent<NetworkDetecting>();
            // An address that never answers (an empty one), so each ping times out whatever the machine's speed.
            detector.Detecte("");
            detector.Detecte("");  // already detecting: no second loop
            GameHarness.Until(() => Time.time > 17f, 20f);
            Assert.Equal(3, timeOuts.Count);
            Assert.InRange(timeOuts[1] - timeOuts[0], 7.9f, 8.1f);

            detector.StopDetecte();
            GameHarness.Until(() => Time.time > 40f, 30f);
            Assert.Equal(3, timeOuts.Count);
        }
        finally { Application.logMessageReceived -= log; }
    }
}
