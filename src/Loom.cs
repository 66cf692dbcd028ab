/*
 * Runs actions on the main thread: other threads queue them, and the component's Update runs
 * them in a later frame, after their delay. The start creates the one instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Loom : MonoBehaviour
{
    struct DelayedItem { public float time; public Action action; }

    static readonly List<Action> actions = new List<Action>();
    static readonly List<DelayedItem> delayed = new List<DelayedItem>();
    static readonly object gate = new object();

    public static Loom Current { get; private set; }

    void Awake() { Current = this; }

    public static void QueueOnMainThread(Action action) { QueueOnMainThread(action, 0f); }

    public static void QueueOnMainThread(Action action, float time)
    {
        lock (gate)
        {
            if (time != 0) delayed.Add(new DelayedItem { time = -1f - time, action = action });
            else actions.Add(action);
        }
    }

    void Update()
    {
        List<Action> now = new List<Action>();
        lock (gate)
        {
            now.AddRange(actions);
            actions.Clear();
            // A delay queued from another thread starts counting in the first frame that sees it.
            for (int i = 0; i < delayed.Count; i++)
                if (delayed[i].time < 0) delayed[i] = new DelayedItem { time = Time.time - 1f - delayed[i].time, action = delayed[i].action };
            for (int i = delayed.Count - 1; i >= 0; i--)
                if (delayed[i].time <= Time.time) { now.Insert(0, delayed[i].action); delayed.RemoveAt(i); }
        }
        foreach (Action a in now)
        {
            try { a(); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }
}
