/*
 * Stand-in for the Unity engine's player loop: one frame runs Start, Update, the coroutines,
 * LateUpdate, the end-of-frame waits and the deferred destroys. The host runs it in real time;
 * tests step it frame by frame with a fixed time step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal class Timer
        {
            public float At, Repeat; public Action Act; public Func<bool> Alive; public bool Done;
            public void Cancel() { Done = true; }
        }

        static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Coroutine> endOfFrame = new List<Coroutine>();
        internal static readonly Stopwatch clock = Stopwatch.StartNew();
        static bool quitting;

        /// <summary>When set, each frame advances Time.time by this many seconds (tests).</summary>
        public static float FixedStep { get; set; }
        public static bool IsQuitting { get { return quitting; } }
        public static int MainThreadId { get; private set; } = Thread.CurrentThread.ManagedThreadId;

        internal static void Register(Behaviour b) { behaviours.Add(b); }
        internal static void QueueDestroy(Object o) { lock (destroyQueue) destroyQueue.Add(o); }
        internal static void WaitEndOfFrame(Coroutine c) { endOfFrame.Add(c); }
        internal static Timer Delay(float seconds, Action act, float repeat = -1f, Func<bool> alive = null)
        {
            var t = new Timer { At = Time.time + seconds, Repeat = repeat, Act = act, Alive = alive };
            lock (timers) timers.Add(t);
            return t;
        }

        /// <summary>Held for the whole of a frame; the Lua stand-in takes it for calls from other
        /// threads (socket and timer callbacks), so they run between frames, not inside one.</summary>
        public static readonly object FrameLock = new object();

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            lock (FrameLock) StepFrame();
        }

        static void StepFrame()
        {
            MainThreadId = Thread.CurrentThread.ManagedThreadId;
            Time.BeginFrame(FixedStep);
            Behaviour[] live = behaviours.Where(b => !b.destroyed).ToArray();
            behaviours.RemoveAll(b => b.destroyed);
            foreach (Behaviour b in live)
                if (!b.started && b.isActiveAndEnabled) { b.started = true; b.Send("Start"); }
            foreach (Behaviour b in live)
                if (b.started && !b.destroyed && b.isActiveAndEnabled) b.Send("Update");
            Timer[] due;
            lock (timers) { due = timers.Where(t => !t.Done && t.At <= Time.time).ToArray(); }
            foreach (Timer t in due)
            {
                if (t.Alive != null && !t.Alive()) { t.Done = true; continue; }
                if (t.Repeat > 0f) t.At += t.Repeat; else t.Done = true;
                try { t.Act(); } catch (Exception e) { Debug.LogException(e); }
            }
            lock (timers) timers.RemoveAll(t => t.Done);
            foreach (Behaviour b in live)
                if (b is MonoBehaviour m && !m.destroyed)
                    foreach (Coroutine c in m.routines.ToArray()) if (c.ReadyThisFrame()) c.Step();
            foreach (Behaviour b in live)
                if (b.started && !b.destroyed && b.isActiveAndEnabled) b.Send("LateUpdate");
            Coroutine[] eof = endOfFrame.ToArray();
            endOfFrame.Clear();
            foreach (Coroutine c in eof) c.Step();
            Object[] dead;
            lock (destroyQueue) { dead = destroyQueue.ToArray(); destroyQueue.Clear(); }
            foreach (Object o in dead) o.DestroyNow();
        }

        /// <summary>Runs frames until the condition holds or the frame count runs out.</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames = 100000)
        {
            for (int i = 0; i < maxFrames; i++) { if (done()) return true; Step(); }
            return done();
        }

        /// <summary>Runs frames in real time until Application.Quit or the token says stop.</summary>
        public static void Run(int targetFrameRate, CancellationToken stop)
        {
            double frame = 1.0 / Math.Max(1, targetFrameRate);
            while (!quitting && !stop.IsCancellationRequested)
            {
                double begin = clock.Elapsed.TotalSeconds;
                Step();
                double left = frame - (clock.Elapsed.TotalSeconds - begin);
                if (left > 0) Thread.Sleep(TimeSpan.FromSeconds(left));
            }
        }

        /// <summary>Destroys every object and clears the loop (between tests).</summary>
        public static void Reset()
        {
            foreach (GameObject g in GameObject.All()) if (g.transform.parent == null) g.DestroyNow();
            behaviours.Clear(); destroyQueue.Clear(); endOfFrame.Clear();
            lock (timers) timers.Clear();
            quitting = false;
            Time.Reset();
        }

        internal static void Quit() { quitting = true; }
    }

    public class YieldInstruction { }
    public class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// This loop has no physics step and nothing treats this yield specially, so a coroutine
    /// waiting on it resumes in the next frame's coroutine pass, unlike Unity, which resumes it
    /// after FixedUpdate.
    /// </summary>
    public class WaitForFixedUpdate : YieldInstruction { }
    public class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; }
        /// <summary>
        /// Only 0 or 1, where Unity reports the fraction done while loading.
        /// </summary>
        public virtual float progress { get { return isDone ? 1f : 0f; } }
        public int priority { get; set; }
        /// <summary>
        /// Nothing here reads this or priority, so setting them changes nothing. In Unity, setting
        /// this to false holds a scene load at 0.9 progress.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingOn;
        float resumeAt;
        int steppedFrame = -1;
        bool finished;
        internal readonly IEnumerator Routine;
        internal string MethodName;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner; Routine = routine;
            MethodName = routine?.GetType().Name.Split('>')[0].TrimStart('<');
            if (routine != null) stack.Push(routine);
        }
        internal bool Finished { get { return finished; } }
        internal void Stop() { finished = true; stack.Clear(); }

        internal bool ReadyThisFrame()
        {
            if (finished || !owner.isActiveAndEnabled && owner.gameObject != null && !owner.gameObject.activeInHierarchy) return false;
            if (steppedFrame == Time.frameCount) return false;  // a yield resumes in a later frame
            switch (waitingOn)
            {
                case WaitForSeconds _: return Time.time >= resumeAt;
                case WaitForEndOfFrame _: return false;
                case Coroutine c: return c.finished;
                case AsyncOperation a: return a.isDone;
                case CustomYieldInstruction y: return !y.keepWaiting;
                default: return true;
            }
        }

        internal void Step()
        {
            steppedFrame = Time.frameCount;
            waitingOn = null;
            while (!finished && stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); break; }
                if (finished) break;  // stopped by its own step (e.g. it hid its object)
                if (!more) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                waitingOn = y;
                if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
                else if (y is WaitForEndOfFrame) EngineLoop.WaitEndOfFrame(this);
                return;
            }
            finished = true;
            owner.routines.Remove(this);
        }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
}
