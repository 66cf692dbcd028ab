-- Page scripts for the page tests: each hook notes its call in `trace`; take() reads and clears it.
trace = {}
function note(s) trace[#trace + 1] = s end
function take() local t = table.concat(trace, " "); trace = {}; return t end
local function args(...)
	local t = {}
	for i = 1, select('#', ...) do t[#t + 1] = tostring((select(i, ...))) end
	return "(" .. table.concat(t, ",") .. ")"
end
local function hooks(tname, names)
	local t = _G[tname] or {}
	_G[tname] = t
	for _, h in ipairs(names) do t[h] = function(...) note(tname .. "." .. h .. args(...)) end end
	return t
end

local mgr = hooks("GamePageStackManager", { "OnInitGameEnv", "InitGameUpdateFunctionEnable", "OnInitGameEnvRuntime",
	"OnInitGameRuntimePlatform", "OnInitLoadStackLevel", "LoadNextPageStackLua", "OnAndroidEscape", "OnApplicationPauseStandUP" })
userState = 0
function mgr.GetCurrentUserState() return userState end
hooks("GamePtotocolEnvironment", { "InitGamePtotocolEnvironmentData" })
hooks("GameSetting", { "SetVersion", "InitGameSettingEnvData" })

-- Each page loads one panel from LKPY_Pages; its panel's table answers OnShow and OnPanelDestory.
progress = {}
local function page(name, panel)
	local t = hooks(name, { "OnEnterPage", "OnExitPage", "OnShowPageMainView", "OnShowPageWaitView",
		"OnHiddenPageWaitView", "OnShowPageOnLoadingView" })
	function t.OnShowPageOnLoadingProgress(v) progress[#progress + 1] = v end
	function t.OnLoadPageResourceNewResourceV2() return "LKPY_Pages" end
	function t.OnLoadPagePanelAssetBundleList() return "LKPY_Pages" end
	function t.OnLoadPagePanel() return panel end
	for _, h in ipairs({ "OnLoadPageUITextureConfig", "OnLoadPageUITexture2D", "OnLoadPageUIAtlasResource", "OnLoadPageUIAtlasPrefabName" }) do
		t[h] = function() end
	end
	hooks(panel, { "OnShow", "OnPanelDestory" })
	return t
end
page("LoginPageStack", "Login_Panel")
page("HallPageStack", "Hall_Panel")
page("TablePageStack", "Table_Panel")
local game = page("GamePageStack", "Game_Panel")
function game.OnGameLoadOtherCameScene() return false end

-- The common page: fonts, protocol files, a texture, an atlas and its panel's texture config.
local common = page("CommonPageStack", "Common_Panel")
function common.OnLoadPageCommonFont() return "LKPY_Common_Font" end
function common.OnLoadPageCommonGameProtocol() return "LKPY_Protocol" end
function common.GetPBList() return "login", "room" end
function common.OnLoadPageUITextureConfig() return '{"Common_Panel":[{"path":"Back","textureName":"common_bg.png"}]}' end
function common.OnLoadPageUITexture2D() return "common_bg.png" end
function common.OnLoadPageUIAtlasResource() return "LKPY_Head" end
function common.OnLoadPageUIAtlasPrefabName() return "Head_Atlas" end
hooks("Tip_Panel", { "OnShow", "OnPanelDestory" })
GolbalPbco = {}
function GolbalPbco.register(name, bytes) note("pb " .. name .. "=" .. bytes) end
