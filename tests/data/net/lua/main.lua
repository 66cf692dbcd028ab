-- Entry script of the socket tests: the Lua side of the hall and room protocols. Every callback
-- notes what reached it (printed, so the tests see it in the log) and the helpers below drive the
-- wraps as the game's scripts would.
local function note(s) print("net: " .. s) end
local function cmd(h, m, l) return string.format("%d", h + m + l) end

LuaHallProtocol = {}
function LuaHallProtocol.OnDidReceiveMessage(h, m, l, bytes) note("hall " .. cmd(h, m, l) .. " " .. bytes) end
function LuaHallProtocol.OnSocketConnectTimout() note("hall timeout") end
function LuaHallProtocol.OnHallDidLoseConnect() note("hall lost") end

LuaRoomProtocol = {}
function LuaRoomProtocol.RoomConnectSuccess() note("room connected") end
function LuaRoomProtocol.OnRoomSocketConnectTimout() note("room timeout") end
function LuaRoomProtocol.OnDidReceiveMessage(h, m, l, bytes) note("room " .. cmd(h, m, l) .. " " .. bytes) end

NetTest = {}
local function setting() return Com.Garledor.Lib.Game.Setting.GameSetting.GetInstance() end
local function hall() return com.garledor.net.HallProtocol.GetInstance() end

function NetTest.ConnectHall(port, host)
	setting():ChangeLoginIP(host or "127.0.0.1", port)
	hall():connectHallServer()
end
function NetTest.Login(token) hall():registerOrLoginWithtByTokenID(token) end
function NetTest.SendHall(c, bytes) hall():sendMessageToHall(c, bytes) end
function NetTest.CloseHall() hall():CloseHallConnect() end

function NetTest.Settings()
	local gs = setting()
	gs.hostNew = "127.0.0.1"
	gs.new_port = 7001
	gs:InitHost()
	local a = gs:GetNextConnectServerInfo()
	gs:ChangeLoginIP("localhost", 7002)
	local b = gs:GetNextConnectServerInfo()
	gs:ChangeInitTestIP("")
	local none = gs:GetNextConnectServerInfo()
	gs.KindID = 25
	gs.DevicePlatform = 2
	local platform = gs.DevicePlatform
	gs:InitDeviceID()
	gs:InitUMengKey_Source()
	return a, b, none == nil, gs.KindID, platform, gs.DeviceID, gs.Source, gs:GamePresentResult()
end

CommonPageStack = CommonPageStack or {}
function CommonPageStack.OnShowPageCommonTipView(text) note("tip " .. text) end

-- calls a RoomProtocol method by name
function NetTest.Room(name, ...)
	local room = com.garledor.net.RoomProtocol.GetInstance()
	return room[name](room, ...)
end
