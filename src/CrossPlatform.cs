/*
 * Implements every native-service interface the game calls, for platforms that have no native
 * layer. Each member is virtual, so a platform subclass replaces only what it supports. Here most
 * members do nothing, only log, or return fixed values. The login, purchase, phone-bind and avatar
 * members instead look up the LuaScriptMgr through AppFacade on each call and invoke a named Lua
 * function with fixed or lightly derived arguments. No member reads or writes instance state, so
 * the calls can come in any order.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Callers hold the object as CrossPlatform, so any member a subclass does not override falls back
/// to the behaviour below.
/// </summary>
public class CrossPlatform : 
    ICPLogin,
	ICPGameController,
	ICPPurchase,
	ICPTools,
	ICPAccountManager,
	ICPExtentsion,
	ICPInit,
	ICPSpeakChat,
	ICPUMTools
{
    private static System.Action OPENTESTDOOR = null;
    private static System.Action CLOSETESTDOOR = null;
    private static System.Action QUICKPLAY = null;

    #region Ninit
    public virtual void OnSetReciverName(string gameobjectName) 
    { 
        
    }
    public virtual void OnSetSpliteTag(string spliteTag) { }
    public virtual void OnInitUnitedPlatform() { }
    /// <summary>
    /// Returns the same fixed identifier on every run instead of reading anything from the device.
    /// </summary>
    public virtual string OnAchivePlatformUDID() { return "0EA9EAEF99188213D156308B8F11FFFF"; }
    public virtual void OnSetNativePlatformInfo(int userID, int kindID) { }
    
    public virtual void OnInAppleReview(bool result){}
    public virtual string OnAchivePlatformUMengKey(){return "YOUR_UMENG_APP_KEY"; }
    public virtual string OnAchivePlatformSource(){return "src@a_01"; }
    /// <summary>
    /// These fixed strings come back without any platform query, and the device type is "ios" on
    /// whatever platform runs this base class.
    /// </summary>
    public virtual string OnAchivePlatformDeviceType(){return "ios"; }
    public virtual bool OnPlatFormReview(){ return false;}
    public virtual string OnAchivePlatformVersion(){ Debug.Log("OnAchivePlatformVersion   2.0.0");return "3.4.0"; }
    public virtual string OnAchivePlatformFileDir(){ 
        string dir = "/Users/developer/Documents/Workspace/GameProject/tempNativeDir/";
        if (!System.IO.File.Exists(dir))
        {
            // Directory.CreateDirectory also creates missing parent folders and leaves an existing
            // folder as it is, so every call returns the same path.
            System.IO.Directory.CreateDirectory(dir);
        }
        return dir;
    }

    public virtual void OnInitCmmmPay() { }
    public virtual void OnInitEGamePay() { }
    public virtual void OnRequestPlatformOnLineSetting() { Debug.Log("OnRequestPlatformOnLineSetting"); }
    public virtual void OnApplicationExit() { Debug.Log("OnApplicationExit"); }
    public virtual void FreeCounter(ulong userID) { Debug.LogError("FreeCounter   userID:" + userID); }
    public virtual void OnUserFeedBack() { }
    public virtual void OnGotoPlatformActivity() { Debug.LogError("OnGotoPlatformActivity  "); }
    /// <summary>
    /// Fixed configuration numbers, the same on every run; none of them comes from a server or a
    /// settings file.
    /// </summary>
    public virtual int OnAchivePlatformGameReplaceVersion() { return 1; }
    public virtual int OnAchivePlatformConfigHallThemeMode() { return 12; }
    public virtual bool OnAchivePlatformConfigLoagingIpadScreen() { return false; }
    public virtual string OnAchivePlatformConfigPlatformUrl() { return "service.platform.example"; }
    public virtual void OnSavePhotoToPhone(byte[] imagebytes, int bytesLength) { }
    #endregion
    #region Login
    public virtual void OnAllowGuest(bool isAllow) { }
    /// <summary>
    /// Only the account is used, and only in the log. The Lua hook LuaHallProtocol.EditorLoginTest
    /// always receives the same fixed id, password text and name. The call goes through
    /// Loom.QueueOnMainThread with a 2f argument instead of being made inline.
    /// </summary>
    public virtual void OnLoginAccount(string account, string password)
    {
        Debug.Log("OnLoginAccount==>" + account);
        Loom.QueueOnMainThread(()=>{
            LuaScriptMgr mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
            mgr.CallLuaFunction("LuaHallProtocol.EditorLoginTest", "34", "PASSWORD_HASH_PLACEHOLDER", "TestPlayer");
        }, 2f);
    }
    /// <summary>
    /// Behaves like OnLoginAccount, but with a different fixed id, and UserID is appended to the
    /// display name: UserID 5 gives "Test User5".
    /// </summary>
    public virtual void OnLoginAcountByUserID(int UserID)
    {
        Debug.Log("OnLoginAcountByUserID==>UserID:" + UserID);
        Loom.QueueOnMainThread(()=>{
            LuaScriptMgr mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
            mgr.CallLuaFunction("LuaHallProtocol.EditorLoginTest", "8944040", "PASSWORD_HASH_PLACEHOLDER",  "Test User" + UserID);
        }, 2f);
    }
    /// <summary>
    /// Guest login reports the same fixed test user as OnLoginAccount, through the same Loom path.
    /// </summary>
    public virtual void OnLoginGuest() 
    { 
        Debug.Log("CrossPlatform==>OnLoginGuest");
        Loom.QueueOnMainThread(()=>{
            LuaScriptMgr mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
            mgr.CallLuaFunction("LuaHallProtocol.EditorLoginTest", "34", "PASSWORD_HASH_PLACEHOLDER", "TestPlayer");
        }, 2f);
    }
    public virtual void OnThirdSdkLogin() { Debug.LogError("CrossPlatform  OnThirdSdkLogin"); }
    /// <summary>
    /// Calls the Lua login hook at once on the calling thread, rather than queueing it through Loom
    /// like the other simulated logins.
    /// </summary>
    public virtual void OnThirdSdkLogin1SDK()
    {
        Debug.LogError("CrossPlatform  OnThirdSdkLogin1SDK");
        LuaScriptMgr mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallProtocol.EditorLoginTest", "34", "PASSWORD_HASH_PLACEHOLDER", "TestPlayer");
    }
    /// <summary>
    /// These login entry points are empty in the base class and produce no Lua callback.
    /// </summary>
    public virtual void GoToLogin() { }
    public virtual void OnLoginAuto(bool isSurportGuest) {}
    public virtual void OnLoginQQ() { }
    public virtual void OnLoginWX() { }
    public virtual void OnFindPasswordPhoneAuth(string phone) { }
    public virtual void OnLoginPhoneAuth(string phone) { }
    /// <summary>
    /// phone, authCode and password are ignored; the result is the same fixed test login as
    /// OnLoginAccount.
    /// </summary>
    public virtual void OnLoginPhone(string phone, string authCode, string password)
    {
        Debug.Log("CrossPlatform==>OnLoginPhone");
        Loom.QueueOnMainThread(()=>{
            LuaScriptMgr mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
            mgr.CallLuaFunction("LuaHallProtocol.EditorLoginTest", "34", "PASSWORD_HASH_PLACEHOLDER", "TestPlayer");
        }, 2f);
    }
    #endregion
    #region AccountManager
    public virtual void OnDeleteAccount(string account) { }
    /// <summary>
    /// Reports zero saved accounts, which matches GetAccountBeanByIndex: no index is valid when the
    /// count is 0.
    /// </summary>
    public virtual int GetAccountCount() { return 0; }
    /// <summary>
    /// Logs an error and returns null for any index, so a caller here never receives an
    /// AccountBean.
    /// </summary>
    public virtual AccountBean GetAccountBeanByIndex(int index) 
    { 
        Debug.LogError("Return Null AccountBean");
        return null; 
    }
    /// <summary>
    /// Registration, password-change and find-password requests are empty, so nothing reaches Lua
    /// for them.
    /// </summary>
    public virtual void OnRegisteAccount(string account, string password) { }
    public virtual void OnModifyPassword(string newpassword) { }
    public virtual void OnBindPhoneAuth(string phone) { }
    /// <summary>
    /// Reports a fixed success result to LuaNativePlatformMessageManager.OnCYCommandResultNotify,
    /// whatever code was given. The call is made at once, with no Loom queueing.
    /// </summary>
    public virtual void OnBingPhone(string code) { 
        Debug.Log("OnBingPhone:  " + code);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaNativePlatformMessageManager.OnCYCommandResultNotify", "1", "2", "success");
    }
    public virtual void OnFindPasswordSmsAuth(string phone) { }
    public virtual void OnFindPasswordSms(string phone, string code, string newpassword) { }
    public virtual void OnFindPasswwordEmail(string email) { }
    /// <summary>
    /// Returns one fixed account-list string built into the code; nothing is read from the device
    /// or from storage.
    /// </summary>
    public virtual string OnGetPlatformAccountList() { return @"2@PKPK@player1@PKPK@player1@PKPK@http://static.platform.example/avatar/50_50/unknown.png@PKPK@true@9898@605459@PKPK@player2@PKPK@player2@PKPK@http://static.platform.example/avatar/50_50/unknown.png@PKPK@true@9898@42387@PKPK@g_5763afa8dc79bfd1@PKPK@游客5763afa8dc79bfd1@PKPK@http://static.platform.example/avatar/50_50/unknown.png@PKPK@false@9898@281386@PKPK@player3@PKPK@player3@PKPK@http://static.platform.example/avatar/50_50/unknown.png@PKPK@false@9898@278974@PKPK@player4@PKPK@player4@PKPK@http://static.platform.example/avatar/50_50/unknown.png@PKPK@false@9898@"; }
    #endregion
    #region Purchase
    /// <summary>
    /// count is only logged; GetVipFreeScore always receives the fixed value -46.
    /// </summary>
    public virtual void OnPurchaseCount(int count) {
        Debug.Log("OnPurchaseCount:"+count);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -46); 
    }
    public virtual void OnPurchaseOther() { Debug.Log("OnPurchaseOther"); }
    /// <summary>
    /// Maps a purchase slot index to an item number and passes that number negated to
    /// GetVipFreeScore. int.Parse throws on text that is not a whole number.
    /// </summary>
    public virtual void OnPurchaseMobileMarket(string count) {
        var buyItemIndex = int.Parse (count);
        Debug.Log("OnPurchaseMobileMarket  " + count);
        // Any index outside 0 to 5 leaves item at 0, so GetVipFreeScore receives 0.
        int item = 0;
        // Slots 0 and 1 both map to 21. For example, count "3" parses to 3, selects 202, and the
        // Lua call gets -202.
        if (buyItemIndex == 0)
        {
            item = 21;
        }
        else if (buyItemIndex == 1)
        {
            item = 21;
        }
        else if (buyItemIndex == 2)
        {
            item = 22;
        }
        else if (buyItemIndex == 3)
        {
            item = 202;
        }
        else if (buyItemIndex == 4)
        {
            item = 203;
        }
        else if (buyItemIndex == 5)
        {
            item = 204;
        }

        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", item*-1);
    }
    /// <summary>
    /// Passes the packet id negated, so 15 becomes -15. The pay methods below follow this pattern
    /// unless they pass a fixed number.
    /// </summary>
    public virtual void OnPurchasePacketID(int count) {
        Debug.Log("OnPurchasePacketID:"+count);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -count); 
    }
    /// <summary>
    /// Only PacketID reaches Lua. It is parsed with int.Parse, which throws on non-numeric text,
    /// and then negated; appleKey appears only in the log.
    /// </summary>
    public virtual void OnPurchaseApplePacketID(string appleKey, string PacketID) { 
        Debug.Log("OnPurchaseApplePacketID:"+appleKey + "    " + PacketID);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", int.Parse(PacketID) * -1); 
    }
    /// <summary>
    /// productID appears only in the log; PacketID is parsed and negated as in
    /// OnPurchaseApplePacketID, so "7" becomes -7.
    /// </summary>
    public virtual void OnPurchaseMakesGooglePay(string PacketID, string productID) {
        Debug.Log("OnPurchaseMakesGooglePay   PacketID:" + PacketID + "    productID:" + productID);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", int.Parse(PacketID) * -1);
    }
    public virtual void OnPurchaseMobileEgameStand(string itemMark, string orderID) {}
    public virtual void OnPurchaseMakesUp(int index) { Debug.Log("OnPurchaseApplePacketID:  " + index);}
    /// <summary>
    /// Returns a fixed list string without querying any store or server.
    /// </summary>
    public virtual string OnAchivePurchaseMakesUpList() { Debug.Log("OnAchivePurchaseMakesUpList");return "@9898@2015-05-14 10:53:30@9898@2015-05-14 10:01:45"; }
    /// <summary>
    /// PacketID appears only in the log; the Lua call always receives the fixed value -522.
    /// </summary>
    public virtual void OnPurchasePacketIDWithPlatformAliPay(int PacketID) { 
        Debug.Log("OnPurchasePacketIDWithPlatformAliPay   PacketID:" + PacketID); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -522); 
    }
    /// <summary>
    /// Like the method above, but the fixed value sent to Lua is -523, whatever PacketID is.
    /// </summary>
    public virtual void OnPurchasePacketIDWithPlatformWeixinPay(int PacketID) { 
        Debug.Log("OnPurchasePacketIDWithPlatformWeixinPay   PacketID:" + PacketID);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -523); 
    }
    /// <summary>
    /// Only packgeid reaches Lua, negated; the other arguments do not affect the result.
    /// </summary>
    public virtual void OnPurchasePacketIDWithPlatform1SDKPay(int packgeid, int unitPrice, string itemName, int count) { 
        Debug.Log("OnPurchasePacketIDWithPlatform1SDKPay   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformSiKaiPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformSiKaiPay   PacketID:" + packgeid);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformBaiduPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformBaiDuPay   PacketID:" + packgeid);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformBaiduSinglePay(int packgeid, int unitPrice, string itemName, int PriceID) { 
        Debug.Log("OnPurchasePacketIDWithPlatformBaiduSinglePay   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformVivoPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformVivoPay   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformOPPOPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformOPPOPay   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformPPSPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformPPSPay   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformFriendPlayPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformFriendPlayPay   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformHuaWeiPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformHuaWeiPay   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformQMPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformQMPay   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    /// <summary>
    /// paymode has no effect here; the call is the same negated-packgeid pattern as the other
    /// channel methods.
    /// </summary>
    public virtual void OnPurchasePacketIDWithPlatformHTPay(int packgeid, int unitPrice, string itemName, int paymode) { 
        Debug.Log("OnPurchasePacketIDWithPlatformHTPay   PacketID:" + packgeid);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    /// <summary>
    /// This method always passes the fixed value -408 to Lua, whatever packgeid is; packgeid and
    /// itemName appear only in the log.
    /// </summary>
    public virtual void OnPurchasePacketIDWithPlatform1SDK_IOSPay(int packgeid, int unitPrice, string itemName) {
        Debug.Log("OnPurchasePacketIDWithPlatform1SDK_IOSPay   PacketID:" + packgeid+"   "+itemName);
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -408);
    }
    public virtual void OnPurchasePacketIDWithPlatformDianYouPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformDianYouPaysrc   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnPurchasePacketIDWithPlatformZhuoYiPay(int packgeid, int unitPrice, string itemName) { 
        Debug.Log("OnPurchasePacketIDWithPlatformZhuoYiPay   PacketID:" + packgeid); 
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaHallPayProtocol.GetVipFreeScore", -packgeid); 
    }
    public virtual void OnCountGameTimeStart() { Debug.Log("OnCountGameTimeStart ");}
    public virtual void CountGameTimeOver() { Debug.Log("CountGameTimeOver ");}
    public virtual void OnLoginOut() { Debug.Log("OnLoginOut ");}
    #endregion
    #region NavitePlatformTool
    /// <summary>
    /// Returns the bytes of one fixed digit string for every userID. Because it is protected
    /// virtual, GetCustImage picks up a subclass's override.
    /// </summary>
    protected virtual byte[] GetImageByteData(int userID)
    {
        string headImgString = "7777888866665555555511112222666677778888666655555555111122226666";
        byte[] headImgData = System.Text.Encoding.Default.GetBytes(headImgString);
        Debug.LogError("Byte Lenth" + headImgData.Length);
        return headImgData;
    }
    /// <summary>
    /// GetCustImage is not virtual, so a platform changes its result only by overriding
    /// GetImageByteData. The texture starts at HEAD_WIDTH on both sides and is shrunk to 8 by 8.
    /// When LoadImage succeeds, it then replaces the size and pixels with the decoded image.
    /// </summary>
    public Texture2D GetCustImage(int userID)
    {
        Texture2D texture = new Texture2D(
            CrossPlatformDefine.HEAD_WIDTH,
            CrossPlatformDefine.HEAD_WIDTH);
        texture.Resize(8, 8);
       
        byte[] imageData = GetImageByteData(userID);
        texture.LoadImage(imageData);
        Debug.LogError("Texture Size : " + texture.GetPixels32().Length);
        return texture;
    }
    /// <summary>
    /// Both text conversions are delegated unchanged to StringHelper and are virtual, so a platform
    /// can substitute its own.
    /// </summary>
    public virtual string OnDecodeGB18030(byte[] code){
        return Com.Garledor.GameLib.Utils.StringHelper.ByteArray2GBKString(code);
    }
    public virtual byte[] OnEncodeGB18030(string content)
    {
        return Com.Garledor.GameLib.Utils.StringHelper.Strint2GBKByteArray(content);
    }
    public virtual void OnSavePhotoToNaviteDevice(string photoFilePath) { LogUtils.Log("OnSavePhotoToNaviteDevice  photoFilePath:" + photoFilePath); }
    public virtual void OnAppUpdate(string appUpdateContent){ Debug.Log("OnAppUpdate  appUpdateContent:" + appUpdateContent);}
    public virtual void OnUpZipFile(string inZipFile, string folderPath) { LogUtils.Log("OnUpZipFile  inZipFile:" + inZipFile+"   folderPath:"+folderPath); }
    /// <summary>
    /// Always reports a working connection. The next members likewise report the chat app as
    /// installed and every Lua function name as supported.
    /// </summary>
    public virtual bool OnCheckNetConnect() { return true; }
    public virtual void OnShowPortraitWebview(string url) { LogUtils.Log("OnShowPortraitWebview  url:" + url); }
    public virtual void OnShowLandscapeWebview(string url) { LogUtils.Log("OnShowLandscapeWebview  url:" + url); }
    public virtual void OnShowPhoneInternetExplorer(string url) { Debug.Log("OnShowPortraitWebview  url:" + url); }
    public virtual bool OnPlartformWXAppInstalled() { return true; }
    public virtual bool OnPlartformSupportLuaFunction(string funtionName) { return true; }
    public virtual void OnPlartformSelectRecommond(string pkg, string pkg_url) { Debug.Log("OnPlartformSelectRecommond  pkg:" + pkg+"     pkg_url:"+pkg_url); }
    /// <summary>
    /// Always false, so no external app is reported as openable; OnPlatformOpenApplication below
    /// only logs.
    /// </summary>
    public virtual bool OnPlatformCanOpenApplication(string pkg) { Debug.Log("OnPlatformOpenApplication  pkg:" + pkg); return false; }
    public virtual void OnPlatformOpenApplication(string pkg, string pkg_url) { Debug.Log("OnPlatformOpenApplication  pkg:" + pkg+"     pkg_url:"+pkg_url); }
    #endregion
    #region Game
    public virtual void OnCallPlatformPCEggsNotify() { Debug.Log("OnCallPlatformPCEggsNotify"); }
    public virtual void OnEnterGame() { }
    public virtual void OnExitGame() { }
    /// <summary>
    /// Voice chat start, stop and playback only log; no audio is recorded or played.
    /// </summary>
    public virtual void OnSpeakChatStart() { Debug.Log("OnSpeakChatStart"); }
    public virtual void OnSpeakChatStop() { Debug.Log("OnSpeakChatStop"); }
    public virtual void OnPlayChatSpeak(string chatURL) { Debug.Log("OnPlayChatSpeak");}
    #endregion
    #region Umeng
    /// <summary>
    /// Page and event tracking hooks are empty, and sharing only logs the platform number.
    /// </summary>
    public virtual void OnUMBeginLogPageView(string pageName) { }
    public virtual void OnUMEndLogPageView(string pageName) { }
    public virtual void OnUMEvent(string pageName) { }
    public virtual void OnUMEventWithValue(string eventId, string label) { }
    public virtual void OnUMBeginEvent(string eventId) { }
    public virtual void OnUMEndEvent(string eventId) { }
    public virtual void OnShareContentWithUMShareQQWeixin(int sharePlatform, string content, string title, string targetUrl, string filePath) 
    { Debug.Log("sharePlatform:" + sharePlatform); }
    #endregion
    #region Extentsion
    public virtual void OnInitPlatformServerInfo(int appID, int serverID) { }
    /// <summary>
    /// Returns a fixed phone number string instead of reading one from the device.
    /// </summary>
    public virtual string OnAchivePlatformUserPhoneNumber() 
    {
        Debug.Log("OnAchivePlatformUserPhoneNumber");
        return "13000000000"; 
    }
    #endregion
    #region User
    /// <summary>
    /// Opens no picker. It reports AvatarUploadSuccess to Lua at once with a fixed string argument,
    /// the same one OnChooseAvatarFromTakePhoto sends.
    /// </summary>
    public virtual void OnChooseAvatarFromPhotoAlbum() { 
        Debug.Log("OnChooseAvatarFromPhotoAlbum");
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaNativePlatformMessageManager.AvatarUploadSuccess","72ab6fe99aa27c458fc6c1b2fce7e0f4");
    }
    public virtual void OnChooseAvatarFromTakePhoto() { 
        Debug.Log("OnChooseAvatarFromTakePhoto");
        var mgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
        mgr.CallLuaFunction("LuaNativePlatformMessageManager.AvatarUploadSuccess","72ab6fe99aa27c458fc6c1b2fce7e0f4");
    }
    /// <summary>
    /// Returns string.Empty for every user and md5, so this base class never offers a local image
    /// path.
    /// </summary>
    public virtual string OnImagePathWithUserID(int userId, string md5) 
    { 
        Debug.Log("OnImagePathWithUserID " + userId); 
        return string.Empty; 
    }
    #endregion
    #region common
    /// <summary>
    /// Logs the path and returns null, so callers get no bytes from this base class.
    /// </summary>
    public virtual byte[] LoadResFromJarFile(string path) { Debug.Log(path); return null; }
    public virtual void OnUCAndroidEscape() { }
    #endregion
    #region Api
    /// <summary>
    /// The SendPlatformMsg family logs each message as an error and returns a neutral value:
    /// nothing, false, 0 or string.Empty.
    /// </summary>
    public virtual void SendPlatformMsg(string msg) { Debug.LogError(msg); }
    public virtual bool SendPlatformMsgBool(string msg)
    {
        Debug.LogError(msg);
        // msg must be a JSON object holding a string FuncName. Anything else makes temp null, and
        // the indexer then throws NullReferenceException. A missing key throws
        // KeyNotFoundException, and a non-string value fails the cast.
        var temp = MiniJSON.Json.Deserialize(msg) as Dictionary<string, object>;
        string funcNameValue = (string)(temp["FuncName"]);
        Debug.LogError("funcNameValue:"+funcNameValue);
        // Both branches return false, so the FuncName value affects only the log.
        if ("APPMainGameForUser2DFish".Equals(funcNameValue))
        {
            return false;
        }
        else
        {
            return false;
        }
    }
    public virtual int SendPlatformMsgInt(string msg) { Debug.LogError(msg); return 0; }
    public virtual string SendPlatformMsgString(string msg) { Debug.LogError(msg); return string.Empty; }
    #endregion
}
