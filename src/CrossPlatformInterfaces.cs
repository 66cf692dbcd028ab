/*
 * The platform interfaces CrossPlatform implements, one for each region of CrossPlatform.cs.
 */
using UnityEngine;

/// <summary>
/// Start-up and device queries. GameSetting reads OnAchivePlatformUDID, OnAchivePlatformUMengKey,
/// OnAchivePlatformSource, OnAchivePlatformDeviceType and OnPlatFormReview through
/// CrossPlatformInterface.Instance.CrossPlatFormInstance.
/// </summary>
public interface ICPInit
{
    void OnSetReciverName(string gameobjectName);
    void OnSetSpliteTag(string spliteTag);
    void OnInitUnitedPlatform();
    /// <summary>
    /// InitDeviceID stores this result in GameSetting.DeviceID, while getPrimitiveDeviceID asks for
    /// it again on every call.
    /// </summary>
    string OnAchivePlatformUDID();
    void OnSetNativePlatformInfo(int userID, int kindID);
    /// <summary>
    /// Takes the review flag as a bool, while OnPlatFormReview hands a review state back as a bool.
    /// </summary>
    void OnInAppleReview(bool result);
    string OnAchivePlatformUMengKey();
    string OnAchivePlatformSource();
    string OnAchivePlatformDeviceType();
    /// <summary>
    /// GameSetting.GamePresentResult returns the negation of this value, so true here turns
    /// presenting off.
    /// </summary>
    bool OnPlatFormReview();
    string OnAchivePlatformVersion();
    string OnAchivePlatformFileDir();
    void OnInitCmmmPay();
    void OnInitEGamePay();
    void OnRequestPlatformOnLineSetting();
    void OnApplicationExit();
    void FreeCounter(ulong userID);
    void OnUserFeedBack();
    void OnGotoPlatformActivity();
    int OnAchivePlatformGameReplaceVersion();
    int OnAchivePlatformConfigHallThemeMode();
    bool OnAchivePlatformConfigLoagingIpadScreen();
    string OnAchivePlatformConfigPlatformUrl();
    /// <summary>
    /// The image arrives as a byte array together with a separate length argument.
    /// </summary>
    void OnSavePhotoToPhone(byte[] imagebytes, int bytesLength);
}

/// <summary>
/// Login entry points. Every member returns void, so none of them hands a login result back to its
/// caller.
/// </summary>
public interface ICPLogin
{
    void OnAllowGuest(bool isAllow);
    void OnLoginAccount(string account, string password);
    void OnLoginAcountByUserID(int UserID);
    void OnLoginGuest();
    void OnThirdSdkLogin();
    void OnThirdSdkLogin1SDK();
    void GoToLogin();
    void OnLoginAuto(bool isSurportGuest);
    void OnLoginQQ();
    void OnLoginWX();
    void OnFindPasswordPhoneAuth(string phone);
    void OnLoginPhoneAuth(string phone);
    void OnLoginPhone(string phone, string authCode, string password);
}

/// <summary>
/// Account store. Only GetAccountCount, GetAccountBeanByIndex and OnGetPlatformAccountList return
/// data; every other member returns void.
/// </summary>
public interface ICPAccountManager
{
    void OnDeleteAccount(string account);
    int GetAccountCount();
    /// <summary>
    /// Takes an int index and returns an AccountBean.
    /// </summary>
    AccountBean GetAccountBeanByIndex(int index);
    void OnRegisteAccount(string account, string password);
    void OnModifyPassword(string newpassword);
    void OnBindPhoneAuth(string phone);
    void OnBingPhone(string code);
    void OnFindPasswordSmsAuth(string phone);
    void OnFindPasswordSms(string phone, string code, string newpassword);
    void OnFindPasswwordEmail(string email);
    string OnGetPlatformAccountList();
}

/// <summary>
/// Purchase calls. PacketID is an int in most members but a string in OnPurchaseApplePacketID and
/// OnPurchaseMakesGooglePay.
/// </summary>
public interface ICPPurchase
{
    void OnPurchaseCount(int count);
    void OnPurchaseOther();
    void OnPurchaseMobileMarket(string count);
    void OnPurchasePacketID(int count);
    void OnPurchaseApplePacketID(string appleKey, string PacketID);
    void OnPurchaseMakesGooglePay(string PacketID, string productID);
    void OnPurchaseMobileEgameStand(string itemMark, string orderID);
    void OnPurchaseMakesUp(int index);
    /// <summary>
    /// The only member here that returns data, as a string.
    /// </summary>
    string OnAchivePurchaseMakesUpList();
    void OnPurchasePacketIDWithPlatformAliPay(int PacketID);
    void OnPurchasePacketIDWithPlatformWeixinPay(int PacketID);
    /// <summary>
    /// The 1SDK variant adds a count argument, the Baidu single variant a PriceID and the HT
    /// variant a paymode; the other platform variants take only package id, unit price and item
    /// name.
    /// </summary>
    void OnPurchasePacketIDWithPlatform1SDKPay(int packgeid, int unitPrice, string itemName, int count);
    void OnPurchasePacketIDWithPlatformSiKaiPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformBaiduPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformBaiduSinglePay(int packgeid, int unitPrice, string itemName, int PriceID);
    void OnPurchasePacketIDWithPlatformVivoPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformOPPOPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformPPSPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformFriendPlayPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformHuaWeiPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformQMPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformHTPay(int packgeid, int unitPrice, string itemName, int paymode);
    void OnPurchasePacketIDWithPlatform1SDK_IOSPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformDianYouPay(int packgeid, int unitPrice, string itemName);
    void OnPurchasePacketIDWithPlatformZhuoYiPay(int packgeid, int unitPrice, string itemName);
    void OnCountGameTimeStart();
    void CountGameTimeOver();
    void OnLoginOut();
}

/// <summary>
/// Helpers. The two GB18030 members convert byte[] to string and string to byte[]; GB18030 is the
/// Chinese national character encoding standard.
/// </summary>
public interface ICPTools
{
    /// <summary>
    /// Returns a Texture2D for a user id.
    /// </summary>
    Texture2D GetCustImage(int userID);
    string OnDecodeGB18030(byte[] code);
    byte[] OnEncodeGB18030(string content);
    void OnSavePhotoToNaviteDevice(string photoFilePath);
    void OnAppUpdate(string appUpdateContent);
    void OnUpZipFile(string inZipFile, string folderPath);
    /// <summary>
    /// Returns the connection check as a bool.
    /// </summary>
    bool OnCheckNetConnect();
    void OnShowPortraitWebview(string url);
    void OnShowLandscapeWebview(string url);
    void OnShowPhoneInternetExplorer(string url);
    bool OnPlartformWXAppInstalled();
    bool OnPlartformSupportLuaFunction(string funtionName);
    void OnPlartformSelectRecommond(string pkg, string pkg_url);
    /// <summary>
    /// Takes only the package name, while OnPlatformOpenApplication also takes a package URL.
    /// </summary>
    bool OnPlatformCanOpenApplication(string pkg);
    void OnPlatformOpenApplication(string pkg, string pkg_url);
}

/// <summary>
/// Game entry and exit notifications, all returning void.
/// </summary>
public interface ICPGameController
{
    void OnCallPlatformPCEggsNotify();
    void OnEnterGame();
    void OnExitGame();
}

/// <summary>
/// Page-view and event tracking calls; begin and end pairs take the same string key.
/// </summary>
public interface ICPUMTools
{
    void OnUMBeginLogPageView(string pageName);
    void OnUMEndLogPageView(string pageName);
    void OnUMEvent(string pageName);
    void OnUMEventWithValue(string eventId, string label);
    void OnUMBeginEvent(string eventId);
    void OnUMEndEvent(string eventId);
    /// <summary>
    /// The share target is passed as an int, followed by content, title, target URL and file path
    /// strings.
    /// </summary>
    void OnShareContentWithUMShareQQWeixin(int sharePlatform, string content, string title, string targetUrl, string filePath);
}

/// <summary>
/// OnInitPlatformServerInfo takes two ints; OnAchivePlatformUserPhoneNumber returns a string.
/// </summary>
public interface ICPExtentsion
{
    void OnInitPlatformServerInfo(int appID, int serverID);
    string OnAchivePlatformUserPhoneNumber();
}

/// <summary>
/// Start, stop and playback calls for voice chat; playback takes a URL string.
/// </summary>
public interface ICPSpeakChat
{
    void OnSpeakChatStart();
    void OnSpeakChatStop();
    void OnPlayChatSpeak(string chatURL);
}
