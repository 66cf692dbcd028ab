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
        Assert.Equal(3, Calls(lua).Length);
    }

    [Fact]
    public void CoroutineComponentCallsAfterTheDelayAndPopCancels()
    {
        LuaScriptMgr lua = Start();
        var c = Add<CoroutineComponent>();
        lua.CallLuaFunction("DelayCalls", c);
        lua.CallLuaFunction("DelayAllPopped", Add<CoroutineComponent>());
        GameHarness.Frames(10);
        Assert.Empty(Calls(lua));
        GameHarness.Frames(80);
        Assert.Equal(new object[] { "plain", "table:x" }, Calls(lua));
    }

    [Fact]
    public void MutableCoroutineComponentCallsWithArgumentsAndRemovesById()
    {
        LuaScriptMgr lua = Start();
        var c = Add<MutableCoroutineComponent>();
        Assert.Equal(2.0, lua.CallLuaFunction("MutableCalls", c)[0]);
        Assert.Equal(true, lua.lua["removed"]);
        Assert.Equal(false, lua.lua["removedAgain"]);
        Assert.Equal(3, c.coroutId);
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
        e.childReference = new[] { child };
        object[] found = lua.CallLuaFunction("References", r, e);
        GameObject b = r.widgetComponent[1], c = child.widgetComponent[0];
        Assert.Equal(new object[] { b, true, b, c, c, null, true }, found);
    }

    [Fact]
    public void ScreenCropGivesATextureOfTheScreenSizeAfterTheFrame()
    {
        LuaScriptMgr lua = Start();
        lua.CallLuaFunction("Crop", LuaScreenCropPictureMediator.Instance);
        Assert.Null(lua.lua["cropped"]);
        GameHarness.Frames(1);
        var tex = (Texture2D)lua.lua["cropped"];
        Assert.Equal(Screen.width, tex.width);
        Assert.Equal(Screen.height, tex.height);
    }
}
