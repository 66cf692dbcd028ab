-- Fish game test script: the Lua hooks the C# side calls (each call is noted in `calls`), the
-- limits it reads, and the set-up steps a test starts through the wraps.
golbal_lkpy_game_my_CharID = 2
CriticalFishKind = 17
MaxNumberOfFishOnce = 1
calls = {}
local function note(...)
	local t = {}
	for i, v in ipairs({...}) do t[i] = tostring(v) end
	calls[#calls + 1] = table.concat(t, " ")
end

GameAddFishWeiget = { RemoveScreenFish = function(id) note("remove", id) end }
GameMainCoinZhuWeiget = { ShowCatchFishCoinZhu = function(charid, score, gun) note("coinzhu", charid, score, gun) end }
GameBulletSendWeiget = {
	GigFishOnTriggerEnter = function(go, id) note("bigEnter", id) end,
	GigFishOnTriggerExit = function(go, id) note("bigExit", id) end,
	BossFishOnTriggerEnter = function(go, id) note("bossEnter", id) end,
	BossFishOnTriggerExit = function(go, id) note("bossExit", id) end,
	CatchNetFishListSendServer = function(bid, kind, mul, charid, list)
		local ids = {}
		for i = 0, list.Count - 1 do ids[#ids + 1] = list:get_Item(i) end
		netList = table.concat(ids, ",")
		note("net", bid, kind, mul, charid)
	end,
}

function PoolFromLua()
	local mgr = LYPYGameSpawnManager.Instance
	local ui = UnityEngine.GameObject.Find("UISpawn"):GetComponent("LYPYGameUISpawnManager")
	local a = mgr:Fetch("NewCoin", nil)
	mgr:OnRecycle(a)
	local b = mgr:Fetch("NewCoin", nil)
	ui.caches = mgr.caches
	return a == b, ui:Fetch("NewCoin", nil), mgr:Fetch("NoSuchPrefab", nil), LYPYGameSpawnManager.OnSpwanCatchFishScore()
end

function SetupFish(fish, points)
	fish:InitLocalPosition({x = 0, y = 0, z = 0})
	fish:InitFishSpeed(20)
	fish:InitSwitchSceenFish(3, 11, 180)
	local move = fish.moveController
	for i = 1, points do move:AddPath({x = 60 * i, y = 30 * (i % 2), z = 0}) end
	return move:StartBEZIERMove()
end

function LineFish()
	local fish = LYPYGame3DFishSpawnManager.Instance:Fetch("FishKind3", nil):GetComponent("FishContainer")
	fish:InitFishSpeed(20)
	fish:InitSwitchSceenFish(3, 12, 180)
	fish.moveController.moveEndPosition = {x = 0, y = 90, z = 0}
	fish.moveController:StartLineMove()
	return fish
end

function Freeze(fish, stop)
	if stop then fish.moveController:StopFishMove() else fish.moveController:ContinuationFishMove() end
end

function LookFish(fish, id, kind) fish:Init3DModeFish(id, kind, 0) end

function Fire(gun, angle) gun:StartMoveAction(angle) end

function SetupBullet()
	local b = LYPYGameSpawnManager.OnSpwanBullet()
	b:InitLocalPosition({x = 0, y = -100, z = 0})
	b:InitLocalRotation(0)
	b:InitBulletSpeed(1)
	b.bullet_id = 7
	b.bullet_kind = BulletKind.BULLET_KIND_3_NORMAL
	local c = b.bulletController
	c.bullet_id = 7
	c.bullet_kind = 2
	c.bullet_mulriple = 10
	c.char_id = 2
	return b
end

function Qipao(q, show)
	if show then q:ShowLockQipao({x = 0, y = 0, z = 0}, {x = 52, y = 52, z = 0}) else q:hiddenLockQipao() end
end

function Effect(e, group)
	e.effectMaterial = LKPYMaterialResourceManager.Instance.meirenyuMaterialList[1]
	e.columnXSize = 4
	e.columnYSize = 2
	e.frameSpeed = 10
	e:StartNetAnimation()
	group:StartEffectGroup()
end

function StopGroup(group) group:StopEffectGroup() end

function Catch(fish, charid) fish:FishCatchEnd(100, {x = 300, y = -200, z = 0}, charid, 10) end

function Calls() return table.concat(calls, ";") end
