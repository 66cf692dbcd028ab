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

function References(r, e)
    return r:GetGameObjectByName("b"), r:GetComponentByName("b", "UnityEngine.Transform") ~= nil,
        e:GetGameObjectByIndex(1), e:Find("child", 0), e:GetChildReferenceByIndex(0):Find("c"),
        e:Find("missing"), e:Find("a", "UnityEngine.Transform") ~= nil
end

function Crop(m)
    m:RequestScreenCropPicture(function(tex) cropped = tex end)
end
