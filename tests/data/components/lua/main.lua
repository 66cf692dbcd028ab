-- Lua side of the component tests: each function drives one component the test hands over.
calls = {}
local function mark(name) return function(...) calls[#calls + 1] = name .. ":" .. table.concat({ ... }, ",") end end
local function mark0(name) return function() calls[#calls + 1] = name end end

function StartUpdate(c) c.updateCallBack = mark0("update") end
function StopUpdate(c) c.updateCallBack = nil end

function DelayCalls(c)
    c:PushLuaFunctionRunInDelay(mark0("plain"), 0.5)
    c:PushLuaFunctionCallRunInDelay(function(t) calls[#calls + 1] = "table:" .. t.v end, { v = "x" }, 1)
    c:PushLuaFunctionRunInDelay(mark0("popped"), 2)
    c:PopLuaFunctionCallRunInDelay()
end
function DelayAllPopped(c)
    c:PushLuaFunctionRunInDelay(mark0("never"), 0.1)
    c:PushLuaFunctionRunInDelay(mark0("never"), 0.2)
    c:PopAllLuaFunctionRunInDelay()
end

function MutableCalls(c)
    ids = {}
    ids[1] = c:PushLuaFunctionCallRunInDelay(mark("delay"), 2, 0.5, "a", 7)
    ids[2] = c:PushLuaFunctionCallRunInFrame(mark("frame"), 3, "b")
    ids[3] = c:PushLuaFunctionCallRunInFrame(mark("removed"), 3)
    removed = c:RemoveCall(ids[3])
    removedAgain = c:RemoveCall(ids[3])
    return c.activeCount
end

function References()
    local r = UnityEngine.GameObject.Find("WidgetReference"):GetComponent("WidgetReference")
    local e = UnityEngine.GameObject.Find("WidgetReferenceExt"):GetComponent("WidgetReferenceExt")
    return r:GetGameObjectByName("b"), r:GetComponentByName("b", "UnityEngine.Transform") ~= nil,
        e:GetGameObjectByIndex(1), e:Find("child", 0), e:GetChildReferenceByIndex(0):Find("c"),
        e:Find("missing"), e:Find("a", "UnityEngine.Transform") ~= nil
end

function Crop(m)
    m:RequestScreenCropPicture(function(tex) cropped = tex end)
end

function Triggers(c)
    c.TriggerEnterCallback = function(go) calls[#calls + 1] = "enter" end
    c.TriggerExitCallback = function(go) calls[#calls + 1] = "exit" end
    c.TriggerStayCallback = function(go) other = go; calls[#calls + 1] = "stay" end
end
function TriggersOff(c) c.TriggerController = false end

function Delegates(c, list)
    c:EventDelegateAddCallLuaFunction(list, function(go) calls[#calls + 1] = "fired" end)
end
function DelegatesRemoved(c, list) c:EventDelegateRemoveALLCallLuaFunction(list) end

function Listen(c)
    local function rec(kind) return function(go, v) calls[#calls + 1] = kind .. ":" .. tostring(v) end end
    c.voidDelegateCallbackfunction = rec("void")
    c.BoolDelegateCallbackfunction = rec("bool")
    c.FloatDelegateCallbackfunction = rec("float")
    c.VectorDelegateCallbackfunction = function(go, v) calls[#calls + 1] = "vector" end
    c.ObjectDelegateCallbackfunction = function(go, o) dropped = o end
    c.KeyCodeDelegateCallbackfunction = function(go, k) key = k end
    c:UIEventListenerOnClick(); c:UIEventListenerOnPress(); c:UIEventListenerOnScroll()
    c:UIEventListenerOnDrag(); c:UIEventListenerOnDrop(); c:UIEventListenerOnKey()
end

function ScrollListen(c)
    c.DragStartedDelegateCallbackfunction = mark0("started")
    c.DragFinisheddDelegateCallbackfunction = mark0("finished")
    c.MomentumMoveDelegateCallbackfunction = mark0("momentum")
    c.StoppedMovingDelegateCallbackfunction = mark0("stopped")
    c:UIScrollViewOnDragStarted(); c:UIScrollViewOnDragFinished()
    c:UIScrollViewOnMomentumMove(); c:UIScrollViewOnStoppedMoving()
end

function Ctrl(c)
    c:OnInit(nil, "panel")
    found = c:GetGameObject("ok")
    c:AddClick("ok", function(go) calls[#calls + 1] = "clicked" end)
end
function CtrlCleared(c) c:ClearClick() end
