/*
 * Exposes an AndroidCrossPlatform instance to Lua scripts through the LuaInterface binding layer.
 * Register builds a table of name-to-delegate pairs and hands it to LuaScriptMgr.RegisterLib,
 * after which Lua code can call New to create an instance and then call its methods with colon
 * syntax. The instance wrappers follow one path: check the Lua stack size, fetch the instance from
 * stack slot 1 through GetSelf, convert slots 2 and up into C# values, call the matching instance
 * method, and push any result back. The wrappers keep no state of their own beyond the cached
 * Type, so every call works on whatever instance the script passes as self. Register must run on a
 * Lua state before scripts look up any of these names.
 */
using System;
using LuaInterface;

/// <summary>
/// All members are static and are called by Lua as C functions. Each returns the number of values
/// it left on the Lua stack, which is how Lua learns how many results the call produced: 0 means
/// the caller gets no value, 1 means exactly one.
/// </summary>
public class AndroidCrossPlatformWrap
{
    /// <summary>
    /// Cached once so GetClassType can push the same System.Type object on every call.
    /// </summary>
    static Type classType = typeof(AndroidCrossPlatform);

    /// <summary>
    /// Takes the raw Lua state pointer. The strings in regs are the exact names scripts use, so
    /// renaming a string here breaks script calls even if the C# method is unchanged, while
    /// renaming only a C# wrapper and its delegate reference leaves scripts working.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Each LuaMethod pairs a script-visible name with a static wrapper below whose signature
        // matches LuaCSFunction, an IntPtr in and an int out. New and GetClassType need no
        // instance; every other entry expects the instance in slot 1.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("OnSetReciverName", OnSetReciverName),
            new LuaMethod("OnSetSpliteTag", OnSetSpliteTag),
            new LuaMethod("OnInitUnitedPlatform", OnInitUnitedPlatform),
            new LuaMethod("OnAchivePlatformUDID", OnAchivePlatformUDID),
            new LuaMethod("OnSetNativePlatformInfo", OnSetNativePlatformInfo),
            new LuaMethod("OnInAppleReview", OnInAppleReview),
            new LuaMethod("OnAchivePlatformUMengKey", OnAchivePlatformUMengKey),
            new LuaMethod("OnAchivePlatformSource", OnAchivePlatformSource),
            new LuaMethod("OnAchivePlatformDeviceType", OnAchivePlatformDeviceType),
            new LuaMethod("OnAchivePlatformFileDir", OnAchivePlatformFileDir),
            new LuaMethod("GoToLogin", GoToLogin),
            new LuaMethod("OnInitCmmmPay", OnInitCmmmPay),
            new LuaMethod("OnInitEGamePay", OnInitEGamePay),
            new LuaMethod("OnApplicationExit", OnApplicationExit),
            new LuaMethod("OnAchivePlatformVersion", OnAchivePlatformVersion),
            new LuaMethod("FreeCounter", FreeCounter),
            new LuaMethod("OnUserFeedBack", OnUserFeedBack),
            new LuaMethod("OnGotoPlatformActivity", OnGotoPlatformActivity),
            new LuaMethod("OnAchivePlatformGameReplaceVersion", OnAchivePlatformGameReplaceVersion),
            new LuaMethod("OnAchivePlatformConfigHallThemeMode", OnAchivePlatformConfigHallThemeMode),
            new LuaMethod("OnAchivePlatformConfigPlatformUrl", OnAchivePlatformConfigPlatformUrl),
            new LuaMethod("OnAllowGuest", OnAllowGuest),
            new LuaMethod("OnLoginAccount", OnLoginAccount),
            new LuaMethod("OnLoginAcountByUserID", OnLoginAcountByUserID),
            new LuaMethod("OnLoginGuest", OnLoginGuest),
            new LuaMethod("OnLoginAuto", OnLoginAuto),
            new LuaMethod("OnLoginQQ", OnLoginQQ),
            new LuaMethod("OnLoginWX", OnLoginWX),
            new LuaMethod("OnLoginPhoneAuth", OnLoginPhoneAuth),
            new LuaMethod("OnLoginPhone", OnLoginPhone),
            new LuaMethod("OnThirdSdkLogin", OnThirdSdkLogin),
            new LuaMethod("OnThirdSdkLogin1SDK", OnThirdSdkLogin1SDK),
            new LuaMethod("GetAccountCount", GetAccountCount),
            new LuaMethod("GetAccountBeanByIndex", GetAccountBeanByIndex),
            new LuaMethod("OnRegisteAccount", OnRegisteAccount),
            new LuaMethod("OnModifyPassword", OnModifyPassword),
            new LuaMethod("OnBindPhoneAuth", OnBindPhoneAuth),
            new LuaMethod("OnBingPhone", OnBingPhone),
            new LuaMethod("OnFindPasswordSmsAuth", OnFindPasswordSmsAuth),
            new LuaMethod("OnFindPasswordSms", OnFindPasswordSms),
            new LuaMethod("OnFindPasswwordEmail", OnFindPasswwordEmail),
            new LuaMethod("OnGetPlatformAccountList", OnGetPlatformAccountList),
            new LuaMethod("OnPurchaseCount", OnPurchaseCount),
            new LuaMethod("OnPurchaseOther", OnPurchaseOther),
            new LuaMethod("OnPurchaseMobileMarket", OnPurchaseMobileMarket),
            new LuaMethod("OnPurchasePacketID", OnPurchasePacketID),
            new LuaMethod("OnPurchaseMobileEgameStand", OnPurchaseMobileEgameStand),
            new LuaMethod("OnPurchaseMakesGooglePay", OnPurchaseMakesGooglePay),
            new LuaMethod("OnPurchasePacketIDWithPlatformAliPay", OnPurchasePacketIDWithPlatformAliPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformWeixinPay", OnPurchasePacketIDWithPlatformWeixinPay),
            new LuaMethod("OnPurchasePacketIDWithPlatform1SDKPay", OnPurchasePacketIDWithPlatform1SDKPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformSiKaiPay", OnPurchasePacketIDWithPlatformSiKaiPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformBaiduPay", OnPurchasePacketIDWithPlatformBaiduPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformBaiduSinglePay", OnPurchasePacketIDWithPlatformBaiduSinglePay),
            new LuaMethod("OnPurchasePacketIDWithPlatformVivoPay", OnPurchasePacketIDWithPlatformVivoPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformOPPOPay", OnPurchasePacketIDWithPlatformOPPOPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformPPSPay", OnPurchasePacketIDWithPlatformPPSPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformFriendPlayPay", OnPurchasePacketIDWithPlatformFriendPlayPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformHuaWeiPay", OnPurchasePacketIDWithPlatformHuaWeiPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformDianYouPay", OnPurchasePacketIDWithPlatformDianYouPay),
            new LuaMethod("OnPurchasePacketIDWithPlatformZhuoYiPay", OnPurchasePacketIDWithPlatformZhuoYiPay),
            new LuaMethod("OnCountGameTimeStart", OnCountGameTimeStart),
            new LuaMethod("CountGameTimeOver", CountGameTimeOver),
            new LuaMethod("OnLoginOut", OnLoginOut),
            new LuaMethod("OnDecodeGB18030", OnDecodeGB18030),
            new LuaMethod("OnEncodeGB18030", OnEncodeGB18030),
            new LuaMethod("OnSavePhotoToNaviteDevice", OnSavePhotoToNaviteDevice),
            new LuaMethod("OnAppUpdate", OnAppUpdate),
            new LuaMethod("OnCheckNetConnect", OnCheckNetConnect),
            new LuaMethod("OnUpZipFile", OnUpZipFile),
            new LuaMethod("OnPlartformSupportLuaFunction", OnPlartformSupportLuaFunction),
            new LuaMethod("OnShowPortraitWebview", OnShowPortraitWebview),
            new LuaMethod("OnShowLandscapeWebview", OnShowLandscapeWebview),
            new LuaMethod("OnPlartformSelectRecommond", OnPlartformSelectRecommond),
            new LuaMethod("OnPlatformCanOpenApplication", OnPlatformCanOpenApplication),
            new LuaMethod("OnPlatformOpenApplication", OnPlatformOpenApplication),
            new LuaMethod("OnSpeakChatStart", OnSpeakChatStart),
            new LuaMethod("OnSpeakChatStop", OnSpeakChatStop),
            new LuaMethod("OnPlayChatSpeak", OnPlayChatSpeak),
            new LuaMethod("OnSavePhotoToPhone", OnSavePhotoToPhone),
            new LuaMethod("OnShareContentWithUMShareQQWeixin", OnShareContentWithUMShareQQWeixin),
            new LuaMethod("LoadResFromJarFile", LoadResFromJarFile),
            new LuaMethod("OnUCAndroidEscape", OnUCAndroidEscape),
            new LuaMethod("OnChooseAvatarFromPhotoAlbum", OnChooseAvatarFromPhotoAlbum),
            new LuaMethod("OnChooseAvatarFromTakePhoto", OnChooseAvatarFromTakePhoto),
            new LuaMethod("OnImagePathWithUserID", OnImagePathWithUserID),
            new LuaMethod("SendPlatformMsg", SendPlatformMsg),
            new LuaMethod("SendPlatformMsgBool", SendPlatformMsgBool),
            new LuaMethod("SendPlatformMsgInt", SendPlatformMsgInt),
            new LuaMethod("SendPlatformMsgString", SendPlatformMsgString),
            new LuaMethod("New", _CreateAndroidCrossPlatform),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Left empty, so no fields or properties of AndroidCrossPlatform are reachable from Lua;
        // all reads and writes go through the registered methods.
        LuaField[] fields = new LuaField[]
        {
        };

        // Registers the table under the library name AndroidCrossPlatform and passes CrossPlatform
        // as the base type. A method added to AndroidCrossPlatform stays unreachable from Lua
        // until a wrapper and a regs entry for it exist here.
        LuaScriptMgr.RegisterLib(L, "AndroidCrossPlatform", typeof(AndroidCrossPlatform), regs, fields, typeof(CrossPlatform));
    }

    /// <summary>
    /// Backs the Lua call AndroidCrossPlatform.New(). The MonoPInvokeCallback attribute, present on
    /// every wrapper, lets ahead-of-time compiled builds hand these static methods to native Lua as
    /// callbacks.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateAndroidCrossPlatform(IntPtr L)
    {
        // lua_gettop returns how many values are on the stack, which here is the number of
        // arguments the script passed.
        int count = LuaDLL.lua_gettop(L);

        // New takes no arguments, so it must be called with a dot. AndroidCrossPlatform:New()
        // would pass the library table as an argument, making count 1 and taking the error branch.
        if (count == 0)
        {
            AndroidCrossPlatform obj = new AndroidCrossPlatform();
            // The instance is pushed as an object reference, so later colon calls on it reach the
            // wrappers below with this same object in slot 1.
            LuaScriptMgr.PushObject(L, obj);
            // Returning 1 tells Lua that the pushed instance is the single result.
            return 1;
        }
        else
        {
            // luaL_error raises a Lua error with this message, so a wrong call fails in the script
            // instead of quietly yielding nothing.
            LuaDLL.luaL_error(L, "invalid arguments to method: AndroidCrossPlatform.New");
        }

        // Reached only if luaL_error returns; C# requires every path to return a count.
        return 0;
    }

    /// <summary>
    /// Pushes the cached Type for AndroidCrossPlatform. It reads no arguments and makes no count
    /// check, so any arguments the script passes are ignored.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Shared by all instance wrappers. Lua's colon syntax passes the object as the first argument,
    /// so slot 1 holds the receiver. The string names the expected type for LuaScriptMgr, and the
    /// cast requires the object to be an AndroidCrossPlatform.
    /// </summary>
    static AndroidCrossPlatform GetSelf(IntPtr L)
    {
        return (AndroidCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "AndroidCrossPlatform");
    }

    /// <summary>
    /// Takes one string. CheckArgsCount counts self, so 2 means exactly one script argument:
    /// obj:OnSetReciverName(name) passes the check, while a dot call without the instance, or a
    /// call with an extra argument, fails before any conversion.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnSetReciverName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        // GetLuaString converts slot 2, the first value after self, into a C# string for the
        // instance method.
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnSetReciverName(arg0);
        return 0;
    }

    /// <summary>
    /// Same one-string shape as OnSetReciverName; the value at slot 2 goes through unchanged as the
    /// only parameter.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnSetSpliteTag(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnSetSpliteTag(arg0);
        return 0;
    }

    /// <summary>
    /// A count of 1 allows only self, so obj:OnInitUnitedPlatform() passes and any added argument
    /// raises a Lua error. Returns 0, so the script gets no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnInitUnitedPlatform(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnInitUnitedPlatform();
        return 0;
    }

    /// <summary>
    /// No-argument getter: the string the instance returns is pushed as the one result. The
    /// OnAchive... string wrappers below share this shape.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAchivePlatformUDID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        string result = obj.OnAchivePlatformUDID();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Takes two numbers. Lua numbers arrive as double and the int cast drops the fraction, so
    /// obj:OnSetNativePlatformInfo(3.9, 2) passes 3 and 2. Slot 2 maps to the first parameter and
    /// slot 3 to the second, so the script must keep that order.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnSetNativePlatformInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.OnSetNativePlatformInfo(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// GetBoolean reads slot 2 as a boolean; the check expects self plus exactly this one flag.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnInAppleReview(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.OnInAppleReview(arg0);
        return 0;
    }

    /// <summary>
    /// Another no-argument string getter; it pushes one value and returns 1.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAchivePlatformUMengKey(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        string result = obj.OnAchivePlatformUMengKey();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// No-argument string getter with the same shape as OnAchivePlatformUDID.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAchivePlatformSource(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        string result = obj.OnAchivePlatformSource();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// No-argument string getter; the check allows only the receiver.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAchivePlatformDeviceType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        string result = obj.OnAchivePlatformDeviceType();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// No-argument string getter; the result is pushed back as the call's single return value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAchivePlatformFileDir(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        string result = obj.OnAchivePlatformFileDir();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Command with no script arguments and no result; only the receiver may be on the stack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GoToLogin(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.GoToLogin();
        return 0;
    }

    /// <summary>
    /// Same no-argument, no-result shape as GoToLogin.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnInitCmmmPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnInitCmmmPay();
        return 0;
    }

    /// <summary>
    /// No-argument command; a call with any argument after self fails the count check.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnInitEGamePay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnInitEGamePay();
        return 0;
    }

    /// <summary>
    /// No-argument command that returns nothing to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnApplicationExit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnApplicationExit();
        return 0;
    }

    /// <summary>
    /// No-argument string getter; pushes one value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAchivePlatformVersion(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        string result = obj.OnAchivePlatformVersion();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// The counter value crosses as a Lua number, which is a double, and is cast to ulong. Doubles
    /// hold whole numbers exactly only up to 2^53 (9007199254740992), so a larger value may reach
    /// the instance as a nearby representable integer, and a fraction is dropped, so 7.5 becomes 7.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int FreeCounter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 2);
        obj.FreeCounter(arg0);
        return 0;
    }

    /// <summary>
    /// No-argument command; nothing is returned to the script.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnUserFeedBack(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnUserFeedBack();
        return 0;
    }

    /// <summary>
    /// No-argument command with the same shape as OnUserFeedBack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnGotoPlatformActivity(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnGotoPlatformActivity();
        return 0;
    }

    /// <summary>
    /// Returns an int, which Push sends to Lua as a plain number result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAchivePlatformGameReplaceVersion(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        int result = obj.OnAchivePlatformGameReplaceVersion();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Int getter with the same shape as OnAchivePlatformGameReplaceVersion.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAchivePlatformConfigHallThemeMode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        int result = obj.OnAchivePlatformConfigHallThemeMode();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// No-argument string getter.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAchivePlatformConfigPlatformUrl(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        string result = obj.OnAchivePlatformConfigPlatformUrl();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// One boolean flag read from slot 2; nothing is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAllowGuest(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.OnAllowGuest(arg0);
        return 0;
    }

    /// <summary>
    /// Two strings in slot order: slot 2 becomes the first parameter and slot 3 the second, and the
    /// check requires self plus exactly both.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnLoginAccount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.OnLoginAccount(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// The id arrives as a double and the int cast truncates it toward zero, so 1005.0 gives 1005
    /// and 1005.9 also gives 1005.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnLoginAcountByUserID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.OnLoginAcountByUserID(arg0);
        return 0;
    }

    /// <summary>
    /// No-argument command; only the receiver is allowed on the stack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnLoginGuest(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnLoginGuest();
        return 0;
    }

    /// <summary>
    /// One boolean read from slot 2 and passed through; no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnLoginAuto(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.OnLoginAuto(arg0);
        return 0;
    }

    /// <summary>
    /// No-argument command returning nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnLoginQQ(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnLoginQQ();
        return 0;
    }

    /// <summary>
    /// No-argument command with the same shape as OnLoginQQ.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnLoginWX(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnLoginWX();
        return 0;
    }

    /// <summary>
    /// One string from slot 2; the check requires exactly self plus that string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnLoginPhoneAuth(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnLoginPhoneAuth(arg0);
        return 0;
    }

    /// <summary>
    /// Needs four stack values: self and three strings taken from slots 2, 3 and 4 in that order.
    /// Leaving one out or adding another raises a Lua error before the instance is reached.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnLoginPhone(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnLoginPhone(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// No-argument command; nothing is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnThirdSdkLogin(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnThirdSdkLogin();
        return 0;
    }

    /// <summary>
    /// Same shape as OnThirdSdkLogin: receiver only, no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnThirdSdkLogin1SDK(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnThirdSdkLogin1SDK();
        return 0;
    }

    /// <summary>
    /// Returns an int. GetAccountBeanByIndex takes an int index, and the valid range for that index
    /// is decided by the instance, not checked in this wrapper.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAccountCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        int result = obj.GetAccountCount();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// The index is truncated from a double with no range check here. The AccountBean is pushed
    /// with PushObject, so the script receives a reference to the C# object rather than a copy of
    /// its values.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAccountBeanByIndex(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        AccountBean result = obj.GetAccountBeanByIndex(arg0);
        LuaScriptMgr.PushObject(L, result);
        return 1;
    }

    /// <summary>
    /// Two strings from slots 2 and 3, passed in that order; the check requires exactly three stack
    /// values.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnRegisteAccount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.OnRegisteAccount(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// One string from slot 2; no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnModifyPassword(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnModifyPassword(arg0);
        return 0;
    }

    /// <summary>
    /// One string argument, same shape as OnModifyPassword.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnBindPhoneAuth(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnBindPhoneAuth(arg0);
        return 0;
    }

    /// <summary>
    /// One string argument from slot 2, passed through unchanged.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnBingPhone(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnBingPhone(arg0);
        return 0;
    }

    /// <summary>
    /// One string argument; the check counts self, so the total must be 2.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnFindPasswordSmsAuth(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnFindPasswordSmsAuth(arg0);
        return 0;
    }

    /// <summary>
    /// Three strings from slots 2, 3 and 4 in order; a total stack size other than 4 fails the
    /// check.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnFindPasswordSms(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnFindPasswordSms(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// One string argument; no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnFindPasswwordEmail(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnFindPasswwordEmail(arg0);
        return 0;
    }

    /// <summary>
    /// No-argument string getter; the returned string is the single Lua result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnGetPlatformAccountList(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        string result = obj.OnGetPlatformAccountList();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// One number truncated to int; 3.0 and 3.6 both become 3.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchaseCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.OnPurchaseCount(arg0);
        return 0;
    }

    /// <summary>
    /// No-argument command; only the receiver is allowed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchaseOther(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnPurchaseOther();
        return 0;
    }

    /// <summary>
    /// One string from slot 2; nothing is pushed back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchaseMobileMarket(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnPurchaseMobileMarket(arg0);
        return 0;
    }

    /// <summary>
    /// One number converted to int by truncation before the call.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.OnPurchasePacketID(arg0);
        return 0;
    }

    /// <summary>
    /// Two strings from slots 2 and 3, passed in slot order.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchaseMobileEgameStand(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.OnPurchaseMobileEgameStand(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Two strings in slot order; the check requires self plus both.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchaseMakesGooglePay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.OnPurchaseMakesGooglePay(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// One number truncated to int; nothing is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformAliPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.OnPurchasePacketIDWithPlatformAliPay(arg0);
        return 0;
    }

    /// <summary>
    /// Same one-int shape as OnPurchasePacketIDWithPlatformAliPay.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformWeixinPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.OnPurchasePacketIDWithPlatformWeixinPay(arg0);
        return 0;
    }

    /// <summary>
    /// Five stack values: self, ints from slots 2 and 3, a string from slot 4 and an int from slot
    /// 5. Only the count is checked up front; the type of each slot is left to the GetNumber and
    /// GetLuaString conversions.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatform1SDKPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 5);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
        obj.OnPurchasePacketIDWithPlatform1SDKPay(arg0, arg1, arg2, arg3);
        return 0;
    }

    /// <summary>
    /// Two ints from slots 2 and 3, then a string from slot 4. The Baidu, Vivo, OPPO, PPS,
    /// FriendPlay, HuaWei, DianYou and ZhuoYi pay wrappers below share this four-slot shape.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformSiKaiPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnPurchasePacketIDWithPlatformSiKaiPay(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// Two ints then a string, in slot order; total stack size must be 4.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformBaiduPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnPurchasePacketIDWithPlatformBaiduPay(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// Same five-slot shape as OnPurchasePacketIDWithPlatform1SDKPay: two ints, a string, then a
    /// final int from slot 5.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformBaiduSinglePay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 5);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
        obj.OnPurchasePacketIDWithPlatformBaiduSinglePay(arg0, arg1, arg2, arg3);
        return 0;
    }

    /// <summary>
    /// Two ints then a string; the ints are truncated from doubles before the call.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformVivoPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnPurchasePacketIDWithPlatformVivoPay(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// Four-slot shape: self, two ints and a string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformOPPOPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnPurchasePacketIDWithPlatformOPPOPay(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// Two ints and a string in slot order; no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformPPSPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnPurchasePacketIDWithPlatformPPSPay(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// Same two-int, one-string shape as the other platform pay wrappers.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformFriendPlayPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnPurchasePacketIDWithPlatformFriendPlayPay(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// Four stack values required; slots 2 and 3 become ints and slot 4 a string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformHuaWeiPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnPurchasePacketIDWithPlatformHuaWeiPay(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// Two ints then a string, passed in slot order.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformDianYouPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnPurchasePacketIDWithPlatformDianYouPay(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// Four-slot pay wrapper: two truncated ints and a string; nothing is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPurchasePacketIDWithPlatformZhuoYiPay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.OnPurchasePacketIDWithPlatformZhuoYiPay(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// No-argument command; CountGameTimeOver below pairs with it by name.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnCountGameTimeStart(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnCountGameTimeStart();
        return 0;
    }

    /// <summary>
    /// Registered as CountGameTimeOver, without the On prefix that OnCountGameTimeStart has, so
    /// scripts must use that exact spelling.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CountGameTimeOver(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.CountGameTimeOver();
        return 0;
    }

    /// <summary>
    /// No-argument command; only the receiver is allowed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnLoginOut(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnLoginOut();
        return 0;
    }

    /// <summary>
    /// GetArrayNumber&lt;byte&gt; converts the value at slot 2 into a byte array by reading its
    /// numeric elements; the instance turns those bytes into a string, which is pushed as the one
    /// result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnDecodeGB18030(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
        string result = obj.OnDecodeGB18030(arg0);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// The reverse direction: a string in and a byte array out, handed back with PushArray so the
    /// script receives the array as a single value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnEncodeGB18030(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        byte[] result = obj.OnEncodeGB18030(arg0);
        LuaScriptMgr.PushArray(L, result);
        return 1;
    }

    /// <summary>
    /// One string from slot 2; no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnSavePhotoToNaviteDevice(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnSavePhotoToNaviteDevice(arg0);
        return 0;
    }

    /// <summary>
    /// One string argument passed straight through; nothing is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnAppUpdate(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnAppUpdate(arg0);
        return 0;
    }

    /// <summary>
    /// No arguments; the bool from the instance is pushed as a Lua boolean result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnCheckNetConnect(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        bool result = obj.OnCheckNetConnect();
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Two strings, slot 2 first and slot 3 second; swapping them in the script swaps the
    /// parameters.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnUpZipFile(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.OnUpZipFile(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Takes one string and pushes back the bool the instance returns.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPlartformSupportLuaFunction(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        bool result = obj.OnPlartformSupportLuaFunction(arg0);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// One string from slot 2; no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnShowPortraitWebview(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnShowPortraitWebview(arg0);
        return 0;
    }

    /// <summary>
    /// Same one-string shape as OnShowPortraitWebview.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnShowLandscapeWebview(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnShowLandscapeWebview(arg0);
        return 0;
    }

    /// <summary>
    /// Two strings passed in slot order; nothing is returned.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPlartformSelectRecommond(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.OnPlartformSelectRecommond(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// One string in, one bool out; the check requires exactly self plus the string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPlatformCanOpenApplication(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        bool result = obj.OnPlatformCanOpenApplication(arg0);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Two strings in slot order; no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPlatformOpenApplication(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.OnPlatformOpenApplication(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// No-argument command; only the receiver is allowed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnSpeakChatStart(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnSpeakChatStart();
        return 0;
    }

    /// <summary>
    /// No-argument command, same shape as OnSpeakChatStart.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnSpeakChatStop(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnSpeakChatStop();
        return 0;
    }

    /// <summary>
    /// One string from slot 2; nothing is pushed back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnPlayChatSpeak(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.OnPlayChatSpeak(arg0);
        return 0;
    }

    /// <summary>
    /// Slot 2 holds the image bytes as an array converted by GetArrayNumber&lt;byte&gt;, and slot 3
    /// an int truncated from a double; the check counts self plus both.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnSavePhotoToPhone(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.OnSavePhotoToPhone(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// The widest call here: six stack values, self, an int from slot 2 and four strings from slots
    /// 3 to 6, passed in slot order. A script that omits a trailing string fails the count check
    /// rather than receiving a default.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnShareContentWithUMShareQQWeixin(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 6);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        string arg3 = LuaScriptMgr.GetLuaString(L, 5);
        string arg4 = LuaScriptMgr.GetLuaString(L, 6);
        obj.OnShareContentWithUMShareQQWeixin(arg0, arg1, arg2, arg3, arg4);
        return 0;
    }

    /// <summary>
    /// Takes one string and pushes the byte array the instance returns through PushArray, so the
    /// contents come back as one Lua value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LoadResFromJarFile(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        byte[] result = obj.LoadResFromJarFile(arg0);
        LuaScriptMgr.PushArray(L, result);
        return 1;
    }

    /// <summary>
    /// No-argument command; no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnUCAndroidEscape(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnUCAndroidEscape();
        return 0;
    }

    /// <summary>
    /// No-argument command; only the receiver is allowed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnChooseAvatarFromPhotoAlbum(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnChooseAvatarFromPhotoAlbum();
        return 0;
    }

    /// <summary>
    /// No-argument command, same shape as OnChooseAvatarFromPhotoAlbum.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnChooseAvatarFromTakePhoto(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AndroidCrossPlatform obj = GetSelf(L);
        obj.OnChooseAvatarFromTakePhoto();
        return 0;
    }

    /// <summary>
    /// An int from slot 2, truncated from a double, and a string from slot 3; the string the
    /// instance returns is pushed as the one result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnImagePathWithUserID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        AndroidCrossPlatform obj = GetSelf(L);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string result = obj.OnImagePathWithUserID(arg0, arg1);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Four wrappers share this one-string argument and differ only in what comes back:
    /// SendPlatformMsg returns nothing, while the Bool, Int and String forms each push one value of
    /// that type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SendPlatformMsg(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.SendPlatformMsg(arg0);
        return 0;
    }

    /// <summary>
    /// Pushes the bool result, so the Lua call returns true or false.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SendPlatformMsgBool(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        bool result = obj.SendPlatformMsgBool(arg0);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Pushes the int result as a Lua number.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SendPlatformMsgInt(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        int result = obj.SendPlatformMsgInt(arg0);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Pushes the string result as the call's single return value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SendPlatformMsgString(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AndroidCrossPlatform obj = GetSelf(L);
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string result = obj.SendPlatformMsgString(arg0);
        LuaScriptMgr.Push(L, result);
        return 1;
    }
}
