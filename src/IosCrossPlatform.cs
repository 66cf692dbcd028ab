/*
 * Implements the CrossPlatform hooks for iOS by forwarding each call to a native function linked
 * into the app binary, which the "__Internal" library name selects. The extern block declares
 * those native entry points. Most public overrides below map one to one onto them, passing
 * arguments through and returning the native results. A few hooks stay managed: GB18030 conversion
 * goes through StringHelper, several hooks have empty bodies, and GetAccountCount answers zero
 * without a native call. The class keeps no state of its own, so it imposes no call order.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using Com.Garledor.GameLib.Utils;


public sealed class IosCrossPlatform : CrossPlatform
{

   /// <summary>
   /// Each DllImport binds the C# name to the exported native symbol named in EntryPoint; if a
   /// symbol is renamed on the native side, the matching EntryPoint string has to change too, or
   /// the binding no longer resolves.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "GotoFreeCounter")]
   private static extern void GotoFreeCounter(int userID);

   [DllImport("__Internal", EntryPoint = "GotoUserCallBack")]
   private static extern void GotoUserCallBack(int userID);

   [DllImport("__Internal", EntryPoint = "GotoPlatformActivity")]
   private static extern void GotoPlatformActivity();



   /// <summary>
   /// The configuration queries in this group return values straight from the native side; nothing
   /// here caches them, so each call crosses into native code again.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "AchivePlatformGameReplaceVersion")]
   private static extern int AchivePlatformGameReplaceVersion();


   [DllImport("__Internal", EntryPoint = "AchivePlatformConfigHallThemeMode")]
   private static extern int AchivePlatformConfigHallThemeMode();

   [DllImport("__Internal", EntryPoint = "AchivePlatformConfigLoagingIpadScreen")]
   private static extern bool AchivePlatformConfigLoagingIpadScreen();


   [DllImport("__Internal", EntryPoint = "AchivePlatformConfigPlatformUrl")]
   private static extern string AchivePlatformConfigPlatformUrl();

   [DllImport("__Internal", EntryPoint = "AchivePlatformUDID")]
   private static extern string AchivePlatformUDID();



   /// <summary>
   /// Declared with a uint id, while the managed override receives an int and casts it; see
   /// OnSetNativePlatformInfo.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "Init_IOS_Platform")]
   private static extern void Init_IOS_Platform(uint userID, int kindID);



   /// <summary>
   /// Sends a flag to the native side, while PlatFormReview below reads one back; the two calls are
   /// separate, and neither uses the other here.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "Init_IOS_InAppleReview")]
   private static extern void Init_IOS_InAppleReview( bool result);

   

   [DllImport("__Internal", EntryPoint = "AchivePlatformUMengKey")]
   private static extern string AchivePlatformUMengKey();


   [DllImport("__Internal", EntryPoint = "AchivePlatformSource")]
   private static extern string AchivePlatformSource();


   [DllImport("__Internal", EntryPoint = "AchivePlatformDeviceType")]
   private static extern string AchivePlatformDeviceType();


   [DllImport("__Internal", EntryPoint = "AchivePlatformFileDir")]
   private static extern string AchivePlatformFileDir();


   [DllImport("__Internal", EntryPoint = "RequestPlatformOnLineSetting")]
   private static extern void RequestPlatformOnLineSetting();
      

   [DllImport("__Internal", EntryPoint = "PlatFormReview")]
   private static extern bool PlatFormReview();


   [DllImport("__Internal", EntryPoint = "AchivePlatformVersion")]
   private static extern string AchivePlatformVersion();


   /// <summary>
   /// These login entry points return void, so this class gets no login result from them.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "PlatformLoginAcount")]
   private static extern void PlatformLoginAcount(string account, string password);

   [DllImport("__Internal", EntryPoint = "PlatformLoginAcountByUserID")]
   private static extern void PlatformLoginAcountByUserID(int UserID);



   [DllImport("__Internal", EntryPoint = "PlatformLoginGuest")]
   private static extern void PlatformLoginGuest();


   [DllImport("__Internal", EntryPoint = "PlatformLoginAuto")]
   private static extern void PlatformLoginAuto(bool isSurportGuest);


   [DllImport("__Internal", EntryPoint = "PlatformLoginPhone")]
   private static extern void PlatformLoginPhone(string phone,string authCode,string password);

   [DllImport("__Internal",EntryPoint="PlatformPhoneRegCheckCode")]
   private static extern void PlatformPhoneRegCheckCode(string phone);


   [DllImport("__Internal", EntryPoint = "LoginSDKWithQQ")]
   private static extern void LoginSDKWithQQ();


   [DllImport("__Internal", EntryPoint = "LoginSDKWithWX")]
   private static extern void LoginSDKWithWX();


   [DllImport("__Internal", EntryPoint = "PlatformFindPasswordSmsAuth")]
   private static extern void PlatformFindPasswordSmsAuth(string phone);

   [DllImport("__Internal", EntryPoint = "PlatformFindPasswordSms")]
   private static extern void PlatformFindPasswordSms(string phone,string code,string newpassword);


   [DllImport("__Internal", EntryPoint = "PlatformBindPhoneAuth")]
   private static extern void PlatformBindPhoneAuth(string phone);

   [DllImport("__Internal",EntryPoint="PlatformBindPhone")]
   private static extern void PlatformBindPhone(string code);


   /// <summary>
   /// Returns the account list as one string; nothing in this class parses its format.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "GetPlatformAccountList")]
   private static extern string GetPlatformAccountList();



   /// <summary>
   /// Purchase entry points: the overrides below pass packet and product identifiers through
   /// without checking them.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "BuyAppleAppPurchase")]
   private static extern void BuyAppleAppPurchase(int AppPurchaseNumber);

   /// <summary>
   /// Declared without an access modifier, this extern and the others whose EntryPoint differs from
   /// the C# name are private, like the rest of the block.
   /// </summary>
   [DllImport("__Internal", EntryPoint="j046dd1233e93873817a4f00cd231e9efz")]
   static extern void PurchaseOther();


   [DllImport("__Internal", EntryPoint = "AppUpdate")]
   private static extern void AppUpdate(string appUpdateContent);


   [DllImport("__Internal", EntryPoint = "PurchasePacketID")]
   private static extern void PurchasePacketID(int packetID);

   [DllImport("__Internal", EntryPoint = "PurchaseApplePacketID")]
   private static extern void PurchaseApplePacketID(string appleKey, string PacketID);


   [DllImport("__Internal", EntryPoint = "PurchaseMakesUp")]
   private static extern void PurchaseMakesUp(int index);

   /// <summary>
   /// Returns the make-up purchase list as one string, while PurchaseMakesUp above takes an int
   /// index instead of an entry.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "AchivePurchaseMakesUpList")]
   private static extern string AchivePurchaseMakesUpList();


   [DllImport("__Internal", EntryPoint="jc54e1608bdfae0e04b57b34aeafb623dz")]
   static extern void PurchasePacketIDWithAliPay(int PacketID);

   [DllImport("__Internal", EntryPoint="jfbd231585e749fd2810e1979b1bb7669z")]
   static extern void PurchasePacketIDWithWeixinPay(int PacketID);


   /// <summary>
   /// Price and item name are forwarded as given; in the next declaration, paymode is one more
   /// integer passed to the native side untouched.
   /// </summary>
   [DllImport("__Internal", EntryPoint="j696b4dacde4b7a53bd180caa63ec1e1ez")]
   static extern void PurchasePacketIDWithQMPay(int PacketID, int price, string itemname);

   [DllImport("__Internal", EntryPoint="j290ff8614602a98ba35cdaadca58c7fbz")]
   static extern void PurchasePacketIDWithHTPay(int PacketID, int price, string itemname, int paymode);

   [DllImport("__Internal", EntryPoint="j3036980eaf270787ba4d02a564d2312bz")]
   static extern void PurchasePacketIDWith1SDKIOSPay(int PacketID, int price, string itemname);



   /// <summary>
   /// The photo, webview and browser calls take their path or url as given; nothing here checks or
   /// encodes it.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "SavePhotoToIOSDevice")]
   private static extern void SavePhotoToIOSDevice(string photoFilePath);

   [DllImport("__Internal", EntryPoint = "ShowPortraitWebview")]
   private static extern void ShowPortraitWebview(string url);

   [DllImport("__Internal", EntryPoint = "ShowLandscapeWebview")]
   private static extern void ShowLandscapeWebview(string url);

   [DllImport("__Internal", EntryPoint = "ShowPhoneInternetExplorer")]
   private static extern void ShowPhoneInternetExplorer(string url);


   [DllImport("__Internal", EntryPoint = "PlartformWXAppInstalled")]
   private static extern bool PlartformWXAppInstalled();


   /// <summary>
   /// Returns whether the native side reports support for the named Lua function; the name is
   /// passed unchanged.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "PlartformSupportLuaFunction")]
	private static extern bool PlartformSupportLuaFunction(string funtionName);

    [DllImport("__Internal", EntryPoint = "PlartformSelectRecommond")]
	private static extern bool PlartformSelectRecommond(string pkg, string pkg_url);

   [DllImport("__Internal", EntryPoint = "PlatformCanOpenApplication")]
   private static extern bool PlatformCanOpenApplication(string pkg);

   [DllImport("__Internal", EntryPoint = "PlatformOpenApplication")]
   private static extern bool PlatformOpenApplication(string pkg,string pkg_url);



   [DllImport("__Internal", EntryPoint = "CallPlatformPCEggsNotify")]
   private static extern void CallPlatformPCEggsNotify();



   [DllImport("__Internal", EntryPoint = "EnterGame")]
   private static extern void EnterGame();

   [DllImport("__Internal", EntryPoint = "ExitGame")]
   private static extern void ExitGame();


   [DllImport("__Internal", EntryPoint = "SpeakChatStart")]
   private static extern void SpeakChatStart();

   [DllImport("__Internal", EntryPoint = "SpeakChatStop")]
   private static extern void SpeakChatStop();


   [DllImport("__Internal", EntryPoint = "PlayChatSpeak")]
   private static extern void PlayChatSpeak(string chatURL);



   /// <summary>
   /// The array reaches native code as a pointer to its data, so the native side learns its size
   /// only from bytesLength; the two must agree.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "SavePhotoToPhone")]
   private static extern void SavePhotoToPhone(byte[] imagebytes, int bytesLength);


   /// <summary>
   /// Analytics begin and end calls are separate entry points, so pairing each begin with its end,
   /// by the same page name or event id, is left to the caller.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "UMBeginLogPageView")]
   private static extern void UMBeginLogPageView(string pageName);

   [DllImport("__Internal", EntryPoint = "UMEndLogPageView")]
   private static extern void UMEndLogPageView(string pageName);

   [DllImport("__Internal", EntryPoint = "UMEvent")]
   private static extern void UMEvent(string eventId);

   [DllImport("__Internal", EntryPoint = "UMEventWithValue")]
   private static extern void UMEventWithValue(string eventId, string label);

   [DllImport("__Internal", EntryPoint = "UMBeginEvent")]
   private static extern void UMBeginEvent(string eventId);

   [DllImport("__Internal", EntryPoint = "UMEndEvent")]
   private static extern void UMEndEvent(string eventId);


   /// <summary>
   /// sharePlatform is an integer code that only the native side interprets.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "ShareContentWithUMShareQQWeixin")]
   private static extern void ShareContentWithUMShareQQWeixin(int sharePlatform, string content, string title, string targetUrl, string filePath);


   [DllImport("__Internal", EntryPoint = "InitPlatformServerInfo")]
   private static extern void InitPlatformServerInfo(int appID,int serverID);


   [DllImport("__Internal", EntryPoint = "AchivePlatformUserPhoneNumber")]
   private static extern string AchivePlatformUserPhoneNumber();


   /// <summary>
   /// Avatar selection returns void, so no chosen image comes back through this call.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "ChooseAvatarFromPhotoAlbum")]
   private static extern void ChooseAvatarFromPhotoAlbum();

   [DllImport("__Internal", EntryPoint = "ChooseAvatarFromTakePhoto")]
   private static extern void ChooseAvatarFromTakePhoto();


   [DllImport("__Internal", EntryPoint = "ImagePathWithUidAndMd5")]
   private static extern string ImagePathWithUidAndMd5(int userId,string md5);


   /// <summary>
   /// Generic message channel: one message string goes in, and the variants return nothing, a bool,
   /// an int or a string.
   /// </summary>
   [DllImport("__Internal", EntryPoint = "OnPlatformMsg")]
   private static extern void OnPlatformMsg(string msg);


   [DllImport("__Internal", EntryPoint = "OnPlatformMsgBool")]
   private static extern bool OnPlatformMsgBool(string msg);


   [DllImport("__Internal", EntryPoint = "OnPlatformMsgInt")]
   private static extern int OnPlatformMsgInt(string msg);


   [DllImport("__Internal", EntryPoint = "OnPlatformMsgString")]
   private static extern string OnPlatformMsgString(string msg);



    /// <summary>
    /// The ulong id is cast to int without a check, which keeps only its low 32 bits; ids up to
    /// int.MaxValue pass unchanged.
    /// </summary>
    public override void FreeCounter(ulong userID)
    {
        GotoFreeCounter((int)userID);
    }

    /// <summary>
    /// Empty, so a feedback request does nothing on iOS.
    /// </summary>
    public override void OnUserFeedBack()
    {
    }

    public override void OnGotoPlatformActivity()
    {
        GotoPlatformActivity();
    }


    public override int OnAchivePlatformGameReplaceVersion()
    {
        return AchivePlatformGameReplaceVersion();
    }


    public override int OnAchivePlatformConfigHallThemeMode()
    {
        return AchivePlatformConfigHallThemeMode();
    }

    public override bool OnAchivePlatformConfigLoagingIpadScreen()
    {
        return AchivePlatformConfigLoagingIpadScreen();
    }

    public override string OnAchivePlatformConfigPlatformUrl()
    {
        return AchivePlatformConfigPlatformUrl();
    }


    /// <summary>
    /// These three setup hooks are empty on iOS, so calling them in any order, or not at all,
    /// changes nothing in this class.
    /// </summary>
    public override void OnSetReciverName(string gameobjectName) { }
    public override void OnSetSpliteTag(string spliteTag) { }
    public override void OnInitUnitedPlatform() { }
    public override string OnAchivePlatformUDID()
    {
        return AchivePlatformUDID();
    }


    /// <summary>
    /// The int id is cast to uint for the native call, so a negative id wraps: -1 arrives as
    /// 4294967295.
    /// </summary>
    public override void OnSetNativePlatformInfo(int userID, int kindID)
    {
        Init_IOS_Platform((uint)userID, kindID);
    }



    public override void OnInAppleReview(bool result)
    {
        Init_IOS_InAppleReview(result);
    }


    public override string OnAchivePlatformUMengKey()
    {
        return AchivePlatformUMengKey();
    }

    public override string OnAchivePlatformSource()
    {
        return AchivePlatformSource();
    }

    public override string OnAchivePlatformDeviceType()
    {
        return AchivePlatformDeviceType();
    }

    public override string OnAchivePlatformFileDir()
    {
        return AchivePlatformFileDir();
    }


    public override void OnRequestPlatformOnLineSetting()
    {
        RequestPlatformOnLineSetting();
    }


    public override bool OnPlatFormReview()
    {
        return PlatFormReview();
    }

    public override string OnAchivePlatformVersion()
    {
        return AchivePlatformVersion();
    }


    public override void OnLoginAccount(string account, string password)
    {
        PlatformLoginAcount(account, password);
    }
    public override void OnLoginAcountByUserID(int UserID)
    {
        PlatformLoginAcountByUserID(UserID);
    }



    public override void OnLoginGuest()
    {
        PlatformLoginGuest();
    }

    /// <summary>
    /// isSurportGuest is passed through as is; this class does not decide whether auto login may
    /// fall back to guest.
    /// </summary>
    public override void OnLoginAuto(bool isSurportGuest)
    {
        PlatformLoginAuto(isSurportGuest);
    }


    public override void OnLoginPhone(string phone, string authCode, string password) 
    {
        PlatformLoginPhone(phone,authCode,password);
    }

    /// <summary>
    /// Requests for a phone verification code go to PlatformPhoneRegCheckCode, whose name differs
    /// from this override's.
    /// </summary>
    public override void OnLoginPhoneAuth(string phone)
    {
        PlatformPhoneRegCheckCode(phone);
    }


    public override void OnLoginQQ()
    {
        LoginSDKWithQQ();
    }
    public override void OnLoginWX()
    {
        LoginSDKWithWX();
    }

    /// <summary>
    /// Answers zero without any native call; the account list string from OnGetPlatformAccountList
    /// is not counted here.
    /// </summary>
    public override int GetAccountCount()
    {
        return 0;
    }


    /// <summary>
    /// Sends only the phone number for an SMS code; OnFindPasswordSms takes phone, code and new
    /// password together.
    /// </summary>
    public override void OnFindPasswordSmsAuth(string phone)
    {
        PlatformFindPasswordSmsAuth(phone);
    }
    public override void OnFindPasswordSms(string phone,string code,string newpassword)
    {
        PlatformFindPasswordSms(phone,code,newpassword);
    }


    public override void OnBindPhoneAuth(string phone)
    {
        PlatformBindPhoneAuth(phone);
    }

    public override void OnBingPhone(string code)
    {
       PlatformBindPhone(code); 
    }


    public override string OnGetPlatformAccountList()
    {
        return GetPlatformAccountList();
    }


    /// <summary>
    /// count is forwarded as the Apple purchase number with no range check.
    /// </summary>
    public override void OnPurchaseCount(int count)
    {
        BuyAppleAppPurchase(count);
    }


    public override void OnPurchaseOther()
    {
        PurchaseOther();
    }


    public override void OnAppUpdate(string appUpdateContent)
    {
        AppUpdate(appUpdateContent);
    }


    /// <summary>
    /// The parameter named count is passed to the native side as the packet id.
    /// </summary>
    public override void OnPurchasePacketID(int count)
    {
        PurchasePacketID(count);
    }

    public override void OnPurchaseApplePacketID(string appleKey, string PacketID)
    {
        PurchaseApplePacketID(appleKey, PacketID);
    }

    public override void OnPurchaseMakesUp(int index)
    {
        PurchaseMakesUp(index);
    }

    public override string OnAchivePurchaseMakesUpList()
    {
        return AchivePurchaseMakesUpList();
    }

    /// <summary>
    /// Each payment override maps to its own entry point and forwards PacketID unchanged.
    /// </summary>
    public override void OnPurchasePacketIDWithPlatformAliPay(int PacketID)
    {
        PurchasePacketIDWithAliPay(PacketID);
    }

    public override void OnPurchasePacketIDWithPlatformWeixinPay(int PacketID)
    {
        PurchasePacketIDWithWeixinPay(PacketID);
    }

    public override void OnPurchasePacketIDWithPlatformQMPay(int PacketID, int price, string itemname)
    {
        PurchasePacketIDWithQMPay(PacketID, price, itemname);
    }

    public override void OnPurchasePacketIDWithPlatformHTPay(int PacketID, int price, string itemname, int paymode)
    {
        PurchasePacketIDWithHTPay(PacketID, price, itemname, paymode);
    }

    public override void OnPurchasePacketIDWithPlatform1SDK_IOSPay(int PacketID, int price, string itemname)
    {
        PurchasePacketIDWith1SDKIOSPay(PacketID, price, itemname);
    }


    public override string OnDecodeGB18030(byte[] code)
    {
        return StringHelper.ByteArray2GBKString(code);
    }
    public override byte[] OnEncodeGB18030(string content)
    {
        return StringHelper.Strint2GBKByteArray(content);
    }


    public override void OnSavePhotoToNaviteDevice(string photoFilePath)
    {
        SavePhotoToIOSDevice(photoFilePath);
    }


    public override void OnShowPortraitWebview(string url)
    {
        ShowPortraitWebview(url);
    }
    public override void OnShowLandscapeWebview(string url)
    {
        ShowLandscapeWebview(url);
    }
    public override void OnShowPhoneInternetExplorer(string url)
    {
        ShowPhoneInternetExplorer(url);
    }


    public override bool OnPlartformWXAppInstalled()
    {
        return PlartformWXAppInstalled();
    }


    public override bool OnPlartformSupportLuaFunction(string funtionName)
	{
        return PlartformSupportLuaFunction(funtionName);
	}


    /// <summary>
    /// The native function returns a bool, which this void override discards.
    /// </summary>
    public override void OnPlartformSelectRecommond(string pkg, string pkg_url)
    {
        PlartformSelectRecommond(pkg, pkg_url);
    }


    public override bool OnPlatformCanOpenApplication(string pkg)
    {
        return PlatformCanOpenApplication(pkg);
    }


    /// <summary>
    /// Here too the native bool result is dropped, so callers cannot tell whether the application
    /// opened; OnPlatformCanOpenApplication can be asked first.
    /// </summary>
    public override void OnPlatformOpenApplication(string pkg, string pkg_url)
    {
        PlatformOpenApplication(pkg, pkg_url);
    }



    public override void OnCallPlatformPCEggsNotify()
    {
        CallPlatformPCEggsNotify();
    }


    public override void OnEnterGame()
    {
        EnterGame();
    }

    public override void OnExitGame()
    {
        ExitGame();
    }


    public override void OnSpeakChatStart()
    {
        SpeakChatStart();
    }

    public override void OnSpeakChatStop()
    {
        SpeakChatStop();
    }


    /// <summary>
    /// The log line is written after the native call returns, so it marks that the call was made,
    /// not that playback finished.
    /// </summary>
    public override void OnPlayChatSpeak(string chatURL)
    {
        PlayChatSpeak(chatURL);
        Debug.Log("OnPlayChatSpeak");
    }



    public override void OnSavePhotoToPhone(byte[] imagebytes, int bytesLength)
    {
        SavePhotoToPhone(imagebytes, bytesLength);
        Debug.Log("OnSavePhotoToPhone");
    }



    /// <summary>
    /// Page-view begin and end are forwarded unchanged; nothing here checks that they are balanced.
    /// </summary>
    public override void OnUMBeginLogPageView(string pageName)
    {
        UMBeginLogPageView(pageName);
    }

    public override void OnUMEndLogPageView(string pageName)
    {
        UMEndLogPageView(pageName);
    }

    public override void OnUMEvent(string eventId)
    {
        UMEvent(eventId);
    }

    public override void OnUMEventWithValue(string eventId, string label)
    {
        UMEventWithValue(eventId, label);
    }

    public override void OnUMBeginEvent(string eventId)
    {
        UMBeginEvent(eventId);
    }

    public override void OnUMEndEvent(string eventId)
    {
        UMEndEvent(eventId);
    }


    public override void OnShareContentWithUMShareQQWeixin(int sharePlatform, string content, string title, string targetUrl, string filePath)
    {
        ShareContentWithUMShareQQWeixin(sharePlatform, content, title, targetUrl, filePath);
    }


    /// <summary>
    /// appID and serverID go straight to the native side; this class does not store them.
    /// </summary>
    public override void OnInitPlatformServerInfo(int appID, int serverID)
    {
        InitPlatformServerInfo(appID, serverID);
    }


    public override string OnAchivePlatformUserPhoneNumber()
    {
        return AchivePlatformUserPhoneNumber();
    }


    public override void OnChooseAvatarFromPhotoAlbum()
    {
        ChooseAvatarFromPhotoAlbum();
        Debug.Log("OnChooseAvatarFromPhotoAlbum");
    }

    /// <summary>
    /// The log follows the native call's return, so it does not mean a photo was taken.
    /// </summary>
    public override void OnChooseAvatarFromTakePhoto()
    {
        ChooseAvatarFromTakePhoto();
        Debug.Log("OnChooseAvatarFromTakePhoto");
    }


    /// <summary>
    /// Logs the user id before the call, then returns the native-built path for that id and md5
    /// unchanged.
    /// </summary>
    public override string OnImagePathWithUserID(int userId, string md5)
    {
        Debug.Log("OnImagePathWithUserID " + userId);
        return ImagePathWithUidAndMd5(userId,md5);
    }



    /// <summary>
    /// The four Send methods forward one message string to the matching OnPlatformMsg entry point
    /// and return its result as nothing, a bool, an int or a string.
    /// </summary>
    public override void SendPlatformMsg(string msg)
    {
        OnPlatformMsg(msg);
    }

    public override bool SendPlatformMsgBool(string msg)
    {
        return OnPlatformMsgBool(msg);
    }

    public override int SendPlatformMsgInt(string msg)
    {
        return OnPlatformMsgInt(msg);
    }

    public override string SendPlatformMsgString(string msg)
    {
       return OnPlatformMsgString(msg);
    }

}
