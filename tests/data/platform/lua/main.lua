-- Platform tests: the game's Lua hooks record what the platform layer hands them,
-- and PlatformTest calls the platform through the wraps.
calls = {}
local function record(name)
	return function(...)
		local parts = {name}
		for _, v in ipairs({...}) do parts[#parts + 1] = tostring(v) end
		calls[#calls + 1] = table.concat(parts, " ")
	end
end
LuaHallProtocol = { EditorLoginTest = record("EditorLoginTest") }
LuaHallPayProtocol = { GetVipFreeScore = record("GetVipFreeScore") }
LuaNativePlatformMessageManager = {
	OnCYCommandResultNotify = record("OnCYCommandResultNotify"),
	AvatarUploadSuccess = record("AvatarUploadSuccess"),
}

PlatformTest = {}
local function cp() return CrossPlatformInterface.Instance.CrossPlatFormInstance end

function PlatformTest.Instance()
	local p = cp()
	return p
end

function PlatformTest.DeviceInfo()
	local p = cp()
	return table.concat({p:OnAchivePlatformUDID(), p:OnAchivePlatformSource(), p:OnAchivePlatformDeviceType(),
		p:OnAchivePlatformVersion(), p:OnAchivePlatformFileDir(), p:OnAchivePlatformGameReplaceVersion(),
		p:OnAchivePlatformConfigHallThemeMode(), p:OnAchivePlatformConfigPlatformUrl(),
		tostring(p:OnCheckNetConnect()), p:OnAchivePlatformUserPhoneNumber()}, "|")
end

function PlatformTest.Logins()
	local p = cp()
	p:OnLoginAccount("player1", "secret")
	p:OnLoginGuest()
	p:OnLoginPhone("13000000000", "1234", "secret")
	p:OnLoginAcountByUserID(5)
	p:OnThirdSdkLogin1SDK()
end

function PlatformTest.Purchases()
	local p = cp()
	p:OnPurchaseCount(9)
	p:OnPurchaseMobileMarket("3")
	p:OnPurchasePacketID(15)
	p:OnPurchaseApplePacketID("key", "7")
	p:OnPurchaseMakesGooglePay("8", "product")
	p:OnPurchasePacketIDWithPlatformAliPay(1)
	p:OnPurchasePacketIDWithPlatformWeixinPay(1)
	p:OnPurchasePacketIDWithPlatformHTPay(30, 6, "gold", 2)
	p:OnPurchasePacketIDWithPlatform1SDK_IOSPay(31, 6, "gold")
	return pcall(p.OnPurchaseMobileMarket, p, "three")
end

function PlatformTest.Accounts()
	local p = cp()
	p:OnBingPhone("6688")
	return p:GetAccountCount(), p:GetAccountBeanByIndex(0), p:OnGetPlatformAccountList()
end

function PlatformTest.Tools()
	local p = cp()
	local bytes = p:OnEncodeGB18030("捕鱼 fish")
	p:OnChooseAvatarFromPhotoAlbum()
	p:OnChooseAvatarFromTakePhoto()
	p:OnShowPortraitWebview("http://127.0.0.1/page")
	p:OnUpZipFile("a.zip", "out")
	p:OnSavePhotoToNaviteDevice("photo.png")
	local ok, err = pcall(p.SendPlatformMsgBool, p, "[1]")
	return p:GetCustImage(3), p:OnDecodeGB18030(bytes),
		p:SendPlatformMsgBool('{"FuncName":"APPMainGameForUser2DFish"}'), ok
end

function PlatformTest.Android()
	local p = cp()
	p:OnLoginAccount("player1", "secret")
	p:OnPurchasePacketIDWithPlatform1SDKPay(12, 600, "gold", 2)
	return p:OnAchivePlatformUDID(), p:OnCheckNetConnect(), p:GetAccountBeanByIndex(0)
end

function PlatformTest.ReCommond()
	local m = PlatformReCommondManager.GetInstance()
	m:StartParsePlatformReCommondJson()
	local n = m:AchiveReCommondCount()
	local name, icon = m:AchiveReCommondAppName(1), m:AchiveReCommondIconFilePath(1)
	m:RecommondDoPlatFormAction(1)
	return n, name, icon
end
