/*
 * Drives the Lua-facing components from scripts in the components data folder and checks what each
 * one does. The cases are per-frame calls, delayed and cancellable calls, reference lookups,
 * screen capture, trigger, event and scroll callbacks, the control base, animation play and the
 * scene controller's move. Start runs the game on a fresh copy of that folder and returns the
 * LuaScriptMgr. Add makes a new GameObject named after the component type and adds the component
 * to it. The scripts append one string per callback to the global Lua table calls, which Calls
 * reads back as an array, so order is checked as well.
 */
using System.Linq;
using LuaInterface;
using UnityEngine;
using Xunit;

public class ComponentTests
{
    static LuaScriptMgr Start()
    {
        GameHarness.Start(GameHarness.Folder("components"));
        return GameHarness.Lua;
    }

    static T Add<T>() where T : Component { return new GameObject(typeof(T).Name).AddComponent<T>(); }
    /// <summary>
    /// Reads the calls table as it stands at that moment, so tests read it only after stepping the
    /// frames they care about.
    /// </summary>
    static object[] Calls(LuaScriptMgr lua) { return ((LuaTable)lua.lua["calls"]).ToArray(); }

    [Fact]
    public void CallLuaFunctionUpdateCallsEveryFrameWhileSet()
    {
        LuaScriptMgr lua = Start();
        var c = Add<CallLuaFunctionUpdate>();
        lua.CallLuaFunction("StartUpdate", c);
        GameHarness.Frames(3);
        lua.CallLuaFunction("StopUpdate", c);
        GameHarness.Frames(3);
        // Three frames while set and three after StopUpdate give three entries: one call per
        // frame, and none once stopped.
        Assert.Equal(3, Calls(lua).Length);
    }

    [Fact]
    public void CoroutineComponentCallsAfterTheDelayAndPopCancels()
    {
        LuaScriptMgr lua = Start();
        var c = Add<CoroutineComponent>();
        lua.CallLuaFunction("DelayCalls", c);
        // A second component whose delays are all popped before they run; it must add nothing to
        // calls.
        lua.CallLuaFunction("DelayAllPopped", Add<CoroutineComponent>());
        GameHarness.Frames(10);
        // Ten frames at the 1/30 s step are a third of a second, too early for any delay; after
        // ninety frames in all (three seconds) only the first component's two calls have run.
        Assert.Empty(Calls(lua));
        GameHarness.Frames(80);
        Assert.Equal(new object[] { "plain", "table:x" }, Calls(lua));
    }

    [Fact]
    public void MutableCoroutineComponentCallsWithArgumentsAndRemovesById()
    {
        LuaScriptMgr lua = Start();
        var c = Add<MutableCoroutineComponent>();
        // MutableCalls returns 2.0 as a Lua double; removing by id is expected to succeed once and
        // fail the second time, and coroutId stands at 3 afterwards.
        Assert.Equal(2.0, lua.CallLuaFunction("MutableCalls", c)[0]);
        Assert.Equal(true, lua.lua["removed"]);
        Assert.Equal(false, lua.lua["removedAgain"]);
        Assert.Equal(3, c.coroutId);
        // The frame-based call shows within four frames; the two delayed calls with arguments a
        // and 7 come only after forty more, when activeCount is back to zero.
        GameHarness.Frames(4);
        Assert.Equal(new object[] { "frame:b" }, Calls(lua));
        GameHarness.Frames(40);
        Assert.Equal(new object[] { "frame:b", "delay:a,7", "delay:a,7" }, Calls(lua));
        Assert.Equal(0, c.activeCount);
    }

    [Fact]
    public void WidgetReferencesFindObjectsComponentsAndNestedReferences()
    {
        LuaScriptMgr lua = Start();
        var r = Add<WidgetReference>();
        r.widgetComponent = new[] { new GameObject("a"), new GameObject("b") };
        var e = Add<WidgetReferenceExt>();
        var child = new GameObject("child").AddComponent<WidgetReferenceExt>();
        child.widgetComponent = new[] { new GameObject("c") };
        e.widgetComponent = r.widgetComponent;
        // e shares r's array and points to child, whose own array holds c, so the script can reach
        // c through a nested reference.
        e.childReference = new[] { child };
        object[] found = lua.CallLuaFunction("References");
        GameObject b = r.widgetComponent[1], c = child.widgetComponent[0];
        // The seven results include b, found through both r and e since they share one array, and
        // c, reached through the child reference.
        Assert.Equal(new object[] { b, true, b, c, c, null, true }, found);
    }

    [Fact]
    public void ScreenCropGivesATextureOfTheScreenSizeAfterTheFrame()
    {
        LuaScriptMgr lua = Start();
        lua.CallLuaFunction("Crop", LuaScreenCropPictureMediator.Instance);
        // The crop finishes only after the frame, so cropped is still nil right after the call and
        // set once one frame has been stepped.
        Assert.Null(lua.lua["cropped"]);
        GameHarness.Frames(1);
        var tex = (Texture2D)lua.lua["cropped"];
        Assert.Equal(Screen.width, tex.width);
        Assert.Equal(Screen.height, tex.height);
    }

    [Fact]
    public void TriggerMessagesCallLuaWithTheOtherObjectWhileOn()
    {
        LuaScriptMgr lua = Start();
        var c = Add<ColliderTriggerEventLuaCallBack>();
        var other = new GameObject("fish").AddComponent<BoxCollider>();
        lua.CallLuaFunction("Triggers", c);
        // SendMessage with the collider imitates the physics messages; the Enter sent after
        // TriggersOff must not add a fourth entry.
        c.SendMessage("OnTriggerEnter", other);
        c.SendMessage("OnTriggerStay", other);
        c.SendMessage("OnTriggerExit", other);
        lua.CallLuaFunction("TriggersOff", c);
        c.SendMessage("OnTriggerEnter", other);
        Assert.Equal(new object[] { "enter", "stay", "exit" }, Calls(lua));
        // Lua receives the collider's GameObject, not the collider itself.
        Assert.Same(other.gameObject, lua.lua["other"]);
    }

    [Fact]
    public void EventDelegatesCallLuaWhenTheListFiresUntilRemoved()
    {
        LuaScriptMgr lua = Start();
        var c = Add<EventDelegateCallbackComponent>();
        // list starts with one delegate of its own; after the script adds its callback to both
        // lists and removes it again, list must hold only that one and other must be empty, with a
        // single "fired" from the first Execute.
        var list = new System.Collections.Generic.List<EventDelegate> { new EventDelegate(() => { }) };
        var other = new System.Collections.Generic.List<EventDelegate>();
        lua.CallLuaFunction("Delegates", c, list);
        lua.CallLuaFunction("Delegates", c, other);
        EventDelegate.Execute(list);
        lua.CallLuaFunction("DelegatesRemoved", c, list);
        lua.CallLuaFunction("DelegatesRemoved", c, other);
        EventDelegate.Execute(list);
        EventDelegate.Execute(other);
        Assert.Equal(new object[] { "fired" }, Calls(lua));
        Assert.Single(list);
        Assert.Empty(other);
    }

    [Fact]
    public void ListenerEventsReachTheCallbackOfTheirKind()
    {
        LuaScriptMgr lua = Start();
        var c = Add<UIEventListenerCallLuaFunction>();
        lua.CallLuaFunction("Listen", c);
        var dropped = new GameObject("item");
        c.SendMessage("OnClick");
        c.SendMessage("OnPress", true);
        c.SendMessage("OnScroll", 0.5f);
        c.SendMessage("OnDrag", new Vector2(1, 2));
        c.SendMessage("OnDrop", dropped);
        c.SendMessage("OnKey", KeyCode.Escape);
        // Six messages give four entries: OnDrop and OnKey are expected to store their arguments
        // in dropped and key, not append to calls.
        Assert.Equal(new object[] { "void:nil", "bool:true", "float:0.5", "vector" }, Calls(lua));
        Assert.Same(dropped, lua.lua["dropped"]);
        Assert.Equal(KeyCode.Escape, lua.lua["key"]);
    }

    [Fact]
    public void ScrollViewNotificationsReachTheirFourCallbacks()
    {
        LuaScriptMgr lua = Start();
        var c = Add<UIScrollViewListenerCallLuaFunction>();
        var view = c.gameObject.AddComponent<UIScrollView>();
        lua.CallLuaFunction("ScrollListen", c);
        // The four scroll view delegates are invoked directly, in the same order the calls list is
        // checked.
        view.onDragStarted(); view.onMomentumMove(); view.onDragFinished(); view.onStoppedMoving();
        Assert.Equal(new object[] { "started", "momentum", "finished", "stopped" }, Calls(lua));
    }

    [Fact]
    public void LuaCtrlBaseFindsAChildAndHooksAndClearsItsClick()
    {
        LuaScriptMgr lua = Start();
        var c = Add<SimpleFramework.LuaCtrlBase>();
        var ok = new GameObject("ok");
        // ok is parented under the control so that the script can find it as a child.
        ok.transform.parent = c.transform;
        lua.CallLuaFunction("Ctrl", c);
        Assert.Same(ok, lua.lua["found"]);
        ok.SendMessage("OnClick");
        lua.CallLuaFunction("CtrlCleared", c);
        // The second click, after CtrlCleared, must not reach Lua.
        ok.SendMessage("OnClick");
        Assert.Equal(new object[] { "clicked" }, Calls(lua));
    }

    [Fact]
    public void PlayAnimationPlaysTheClipAndFiresOnFinished()
    {
        LuaScriptMgr lua = Start();
        var p = Add<UIPlayAnimation>();
        var anim = p.gameObject.AddComponent<Animation>();
        // The clip lasts 0.5 s, and Until gives onFinished one second of game time (30 frames) to
        // fire.
        anim.AddClip(new AnimationClip { name = "open", length = 0.5f }, "open");
        p.target = anim;
        p.clipName = "open";
        bool finished = false;
        p.onFinished.Add(new EventDelegate(() => finished = true));
        p.PlayForward();
        Assert.True(anim.IsPlaying("open"));
        GameHarness.Until(() => finished, 1f);
        p.PlayReverse();
        // PlayReverse is expected to run the clip backwards, at speed -1.
        Assert.Equal(-1f, anim["open"].speed);
    }

    [Fact]
    public void SceneControllerMovesToItsEndAndIsDestroyedAndPauses()
    {
        Start();
        var s = Add<SceneController>();
        // With speed 20 and its end at x = 3, the object must have moved within three frames and
        // stay still for the ten frames it is stopped; after ContinuationMove it reaches the end
        // and is destroyed, which Unity's == null comparison detects.
        s.InitSpeed(20);
        s.moveEndPosition = new Vector3(3, 0, 0);
        s.StartLineMove();
        GameHarness.Frames(3);
        s.StopMove();
        Vector3 paused = s.transform.position;
        GameHarness.Frames(10);
        Assert.Equal(paused, s.transform.position);
        Assert.True(paused.x > 0f);
        s.ContinuationMove();
        GameHarness.Until(() => s == null, 3f);
    }
}
