/*
 * Bridges the game's CrossPlatform calls on Android to Java code through Unity's JNI wrappers.
 * Nearly every override forwards its arguments, in order, to a method on one Java singleton held
 * in the static UnitedPlatform property, then logs any exception and returns a fallback: the
 * base-class result, or a fixed value such as 0, 1, -1, false, null or an empty string. The
 * singleton is looked up lazily on first use and shared by all instances; a failed lookup stays
 * null and is retried on the next access. The two GB18030 methods use a separate lazily created
 * Java helper and do not catch exceptions. OnInAppleReview does nothing.
 */
using System;
using UnityEngine;


public class AndroidCrossPlatform : CrossPlatform
{

    /// <summary>
    /// Cached Java helper object used only by the two GB18030 methods; it is null until
    /// StringNatvieIconV first creates it successfully.
    /// </summary>
    private static AndroidJavaObject mStringNativeIconV;

    public AndroidCrossPlatform()
    {

    }

	/// <summary>
	/// Static cache of the Java singleton, shared across all instances; it holds null until a
	/// getInstance call succeeds.
	/// </summary>
	private static AndroidJavaObject mUnitedPlatform=null;
	/// <summary>
	/// Resolves the singleton by calling the Java class's static getInstance on first access. If
	/// that throws, the error is logged and null is kept, so the next access tries again. Callers
	/// then get a NullReferenceException from Call, which their own catch blocks log.
	/// </summary>
	private static AndroidJavaObject UnitedPlatform
	{
		get
		{
			if(mUnitedPlatform==null)
			{
                try
                {
                    AndroidJavaClass unitedplatform = new AndroidJavaClass("cn.lanteren.nanive.crossplatform.UnitedPlatform");
                    mUnitedPlatform = unitedplatform.CallStatic<AndroidJavaObject>("getInstance");
                    Debug.Log("    unity   UnitedPlatform=" + mUnitedPlatform);
                }
                catch(Exception e)
                {
                    mUnitedPlatform = null;
                    Debug.LogError(e);
                }
                
			}
			return mUnitedPlatform;
		}
	}

    /// <summary>
    /// Builds the helper with its no-argument Java constructor on first access. A failure is logged
    /// and null is returned, and the next access retries, the same way UnitedPlatform does.
    /// </summary>
    private static AndroidJavaObject StringNatvieIconV
    {
        get
        {
            if (mStringNativeIconV == null)
            {
                try
                {
                    mStringNativeIconV = new AndroidJavaObject("cn.lanteren.nanive.StringNativeIconv");
                }
                catch(Exception e)
                {
                    mStringNativeIconV = null;
                    Debug.LogError(e);
                }
                
            }
            return mStringNativeIconV;
        }
    }

    /// <summary>
    /// Passes a Unity game object name to Java "SetReciver". JNI resolves Java method names from
    /// these strings at runtime, so a misspelled name here shows up only as a logged exception.
    /// </summary>
    public override void OnSetReciverName(string gameobjectName)
    {
        try
        {
            UnitedPlatform.Call("SetReciver", new object[] { gameobjectName });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }

    public override void OnSetSpliteTag(string spliteTag)
    {
        try
        {
            UnitedPlatform.Call("SetSpliteTag", new object[] { spliteTag });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }

    /// <summary>
    /// Takes no arguments. Like every void forward in this class, a failure is only logged and the
    /// method returns normally, so the caller gets no signal that it failed.
    /// </summary>
    public override void OnInitUnitedPlatform()
    {
        try
        {
            UnitedPlatform.Call("initUnitedPlatform", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }

    /// <summary>
    /// Returns the result of Java "GetUUID". On any failure, including a null singleton, it falls
    /// back to the base-class implementation.
    /// </summary>
    public override string OnAchivePlatformUDID()
    {
        try
        {
            return UnitedPlatform.Call<string>("GetUUID", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
            return base.OnAchivePlatformUDID();
        }
    }

    /// <summary>
    /// Both ints are boxed and passed as Java int arguments in the order userID, kindID.
    /// </summary>
    public override void OnSetNativePlatformInfo(int userID, int kindID)
    {
        try
        {
            UnitedPlatform.Call("SetNativePlatformInfo", new object[] { userID, kindID });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }



    /// <summary>
    /// Does nothing on Android; the flag is ignored.
    /// </summary>
    public override void OnInAppleReview(bool result)
    {
    }

    /// <summary>
    /// Uses the same pattern as OnAchivePlatformUDID: it returns the Java string, or the base-class
    /// result if the call fails. The other OnAchivePlatform string getters below work the same way.
    /// </summary>
    public override string OnAchivePlatformUMengKey()
    {
        try
        {
            return UnitedPlatform.Call<string>("AchivePlatformUMengKey", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
            return base.OnAchivePlatformUMengKey();
        }
    }

    public override string OnAchivePlatformSource()
    {
        try
        {
            return UnitedPlatform.Call<string>("AchivePlatformSource", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
            return base.OnAchivePlatformSource();
        }
    }

    public override string OnAchivePlatformDeviceType()
    {
        try
        {
            return UnitedPlatform.Call<string>("AchivePlatformDeviceType", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
            return base.OnAchivePlatformDeviceType();
        }
    }

    public override string OnAchivePlatformFileDir()
    {
        try
        {
            return UnitedPlatform.Call<string>("AchivePlatformFileDir", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
            return base.OnAchivePlatformFileDir();
        }
    }

    public override void GoToLogin()
    {
        try
        {
            UnitedPlatform.Call("GoToLogin", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }

    public override void OnInitCmmmPay()
    {
        try
        {
            UnitedPlatform.Call("InitCmmmPay", new object[0]);
        }
        catch (System.Exception exception)
        {
			Debug.LogException(exception);
        }
    }

    public override void OnInitEGamePay()
    {
        try
        {
            UnitedPlatform.Call("InitEGamePay", new object[0]);
        }
        catch (System.Exception exception)
        {
			Debug.LogException(exception);
        }
    }

    public override void OnApplicationExit()
    {
		try
		{
            UnitedPlatform.Call("ApplicationExit", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    public override string OnAchivePlatformVersion()
    {
        try
        {
            return UnitedPlatform.Call<string>("AchivePlatformVersion", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
            return base.OnAchivePlatformVersion();
        }
    }

	/// <summary>
	/// The ulong is cast to int before the call. In an unchecked context only the low 32 bits are
	/// kept, so 4294967297 is sent as 1.
	/// </summary>
	public override void FreeCounter(ulong userID)
	{
		try
		{
            UnitedPlatform.Call("OnFreeCounter", new object[] { (int)userID });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
	}

    public override void OnUserFeedBack()
    {
		try
		{
            UnitedPlatform.Call("OnUserFeed", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    public override void OnGotoPlatformActivity()
    {
		try
		{
            UnitedPlatform.Call("GotoPlatformActivity", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// The default of 1 is what the method returns when the call fails, for example when the
    /// singleton is null.
    /// </summary>
    public override int OnAchivePlatformGameReplaceVersion()
    {
        int version = 1;
        try
        {
            version = UnitedPlatform.Call<int>("AchivePlatformGameReplaceVersion", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
        return version;
    }

    /// <summary>
    /// Returns 1 when the Java call fails, the same fallback as OnAchivePlatformGameReplaceVersion.
    /// </summary>
    public override int OnAchivePlatformConfigHallThemeMode()
    {
        int themeMode = 1;
        try
        {
            themeMode = UnitedPlatform.Call<int>("AchivePlatformConfigHallThemeMode", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
        return themeMode;
    }

    public override string OnAchivePlatformConfigPlatformUrl()
    {
        try
        {
            return UnitedPlatform.Call<string>("AchivePlatformConfigPlatformUrl", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
            return base.OnAchivePlatformConfigPlatformUrl();
        }
    }

    public override void OnAllowGuest(bool isAllow)
    {
		try
		{
            UnitedPlatform.Call("OnAllowGuestLogin", new object[] { isAllow });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// Sends account and password as two Java strings, in that order.
    /// </summary>
    public override void OnLoginAccount(string account, string password)
    {
		try
		{
            UnitedPlatform.Call("OnLoginAccount", new object[] { account, password });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

	/// <summary>
	/// The log line runs before the call, so it appears even when the Java call then fails.
	/// </summary>
	public override void OnLoginAcountByUserID(int UserID)
	{
		try
		{
			Debug.Log("OnLoginAcountByUserID==>"+UserID);
            UnitedPlatform.Call("OnLoginAccountByUserID", new object[] { UserID });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
	}
	
	public override void OnLoginGuest()
    {
		try
		{
          UnitedPlatform.Call("LoginGuest", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// The flag is passed as a boxed bool to Java "OnLoginAuto".
    /// </summary>
    public override void OnLoginAuto(bool isSurportGuest)
    {
		try
		{
            UnitedPlatform.Call("OnLoginAuto", new object[] { isSurportGuest });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    } 
    
    public override void OnLoginQQ()
    {
		try
		{
            UnitedPlatform.Call("OnLoginByQQ", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    public override void OnLoginWX()
    {
		try
		{
            UnitedPlatform.Call("OnLoginByWX", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// This calls Java "GetPhoneCheckCode", which has a different name from this C# method, and
    /// passes only the phone number.
    /// </summary>
    public override void OnLoginPhoneAuth(string phone)
    {
		try
		{
            UnitedPlatform.Call("GetPhoneCheckCode", new object[] { phone });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// Sends three strings in the order phone, authCode, password; Java "OnLoginByPhone" receives
    /// them in that order.
    /// </summary>
    public override void OnLoginPhone(string phone, string authCode, string password)
    {
		try
		{
            UnitedPlatform.Call("OnLoginByPhone", new object[] { phone, authCode, password });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }
    public override void OnThirdSdkLogin()
    {
        try
        {
            // Uses Call's params overload with no arguments, which is the same as passing new
            // object[0].
            UnitedPlatform.Call("ThirdSdkLogin");
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }

    public override void OnThirdSdkLogin1SDK()
    {
        try
        {
            UnitedPlatform.Call("OnLoginWith1SDKLogin");
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }


    /// <summary>
    /// Returns 0 on failure, so a loop over indices 0 to count-1 runs no iterations when the bridge
    /// is unavailable.
    /// </summary>
    public override int GetAccountCount()
    {
        try
        {
            return UnitedPlatform.Call<int>("GetAccountCount", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogError(exception);
            return 0;
        }
    }

    /// <summary>
    /// Gets the account as text from Java and parses it with AccountBean.Inter. If either the call
    /// or the parse throws, the error is logged and null is returned, so callers must null-check
    /// each index.
    /// </summary>
    public override AccountBean GetAccountBeanByIndex(int index)
    {
        try
        {
            string beanText = UnitedPlatform.Call<string>("GetAccountBeanByIndex", new object[] {index});
            AccountBean accountbean = new AccountBean();
            accountbean.Inter(beanText);
            return accountbean;
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogError(exception);
            return null;
        }
    }

	public override void OnRegisteAccount(string account, string password)
	{
		try
		{
            UnitedPlatform.Call("OnRegisteAccount", new object[] { account, password });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
	}

	public override void OnModifyPassword(string newpassword)
	{
		try
		{
            UnitedPlatform.Call("OnModifyPassword", new object[] { newpassword });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
	}

    /// <summary>
    /// This class keeps no state between this call and OnBingPhone, so any pairing of the phone
    /// with the later code exists only on the Java side.
    /// </summary>
    public override void OnBindPhoneAuth(string phone)
    {
		try
		{
            UnitedPlatform.Call("OnBindPhoneStepGiveAuth", new object[] { phone });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }

    public override void OnBingPhone(string code)
    {
		try
		{
            UnitedPlatform.Call("OnBindPhone", new object[] { code });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }

    public override void OnFindPasswordSmsAuth(string phone)
    {
		try
		{
            UnitedPlatform.Call("FindPasswordSmsStepAuth", new object[] { phone });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }

    /// <summary>
    /// The phone is sent again with the code and new password, because no state from
    /// OnFindPasswordSmsAuth is kept on the C# side.
    /// </summary>
    public override void OnFindPasswordSms(string phone,string code,string newpassword)
    {
		try
		{
            UnitedPlatform.Call("FindPasswordSms", new object[] { phone, code, newpassword });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

	public override void OnFindPasswwordEmail(string email)
	{
		try
		{
            UnitedPlatform.Call("OnFindPasswordEmail", new object[] { email });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
	}
	/// <summary>
	/// The base-class fallback after the try block is reached only when the Java call throws.
	/// </summary>
	public override string OnGetPlatformAccountList()
	{
		try
		{
            return UnitedPlatform.Call<string>("GetPlatformAccountList");
		}
		catch (System.Exception exception)
		{
			UnityEngine.Debug.LogError(exception);
		}
		return base.OnGetPlatformAccountList();
	}

    /// <summary>
    /// The count is converted to a decimal string before the call, so 30 is sent as "30" to Java
    /// "OnWebMobilePayBank".
    /// </summary>
    public override void OnPurchaseCount(int count)
    {
		try
		{
            UnitedPlatform.Call("OnWebMobilePayBank", new object[] { count.ToString() });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// Maps to Java "OnWebMobilePay" with no arguments.
    /// </summary>
    public override void OnPurchaseOther()
    {
		try
		{
            UnitedPlatform.Call("OnWebMobilePay", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    public override void OnPurchaseMobileMarket(string count)
    {
		try
		{
            UnitedPlatform.Call("OnPurchaseMobileMarket", new object[] { count });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

	/// <summary>
	/// Here the int is passed unchanged, unlike OnPurchaseCount, which converts it to a string
	/// first.
	/// </summary>
	public override void OnPurchasePacketID(int count)
	{
		try
		{
            UnitedPlatform.Call("PurchasePacketID", new object[] { count });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
	}

	public override void OnPurchaseMobileEgameStand(string itemMark,string orderID)
	{
		try
		{
            UnitedPlatform.Call("PurchaseMobileEgameStand", new object[] { itemMark, orderID });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
	}

	public override void OnPurchaseMakesGooglePay(string PacketID,string productID)
	{
		try
		{
            UnitedPlatform.Call("PurchaseMakesGooglePay", new object[] { PacketID, productID });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
	}

    public override void OnPurchasePacketIDWithPlatformAliPay(int PacketID)
    {
		try
		{
            UnitedPlatform.Call("PurchasePacketIDWithPlatformAliPay", new object[] { PacketID });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    public override void OnPurchasePacketIDWithPlatformWeixinPay(int PacketID)
    {
		try
		{
            UnitedPlatform.Call("PurchasePacketIDWithPlatformWeixinPay", new object[] { PacketID });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// Sends four arguments in the order packgeid, unitPrice, itemName, count. The Java name
    /// "PurchasePacketIDWith1SDKPay" has no "Platform" in it.
    /// </summary>
    public override void OnPurchasePacketIDWithPlatform1SDKPay(int packgeid, int unitPrice, string itemName,int count)
    {
		try
		{
            UnitedPlatform.Call("PurchasePacketIDWith1SDKPay", new object[] { packgeid, unitPrice, itemName ,count});
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// This method and the vendor purchase methods below share the argument order packgeid,
    /// unitPrice, itemName and differ only in the Java method name. Several of those names add
    /// "SDK", for example "PurchasePacketIDWithPlatformBaiduSDKPay".
    /// </summary>
    public override void OnPurchasePacketIDWithPlatformSiKaiPay(int packgeid, int unitPrice, string itemName)
    {
		try
		{
            UnitedPlatform.Call("PurchasePacketIDWithPlatformSiKaiPay", new object[] { packgeid, unitPrice, itemName });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    public override void OnPurchasePacketIDWithPlatformBaiduPay(int packgeid, int unitPrice, string itemName)
    {
		try
		{
            UnitedPlatform.Call("PurchasePacketIDWithPlatformBaiduSDKPay", new object[] { packgeid, unitPrice, itemName });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// Adds PriceID as a fourth argument after the shared three.
    /// </summary>
    public override void OnPurchasePacketIDWithPlatformBaiduSinglePay(int packgeid, int unitPrice, string itemName, int PriceID)
    {
		try
		{
            UnitedPlatform.Call("PurchasePacketIDWithPlatformBaiduSingleSDKPay", new object[] { packgeid, unitPrice, itemName, PriceID });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }        

    public override void OnPurchasePacketIDWithPlatformVivoPay(int packgeid, int unitPrice, string itemName)
    {
      try
      {
          UnitedPlatform.Call("PurchasePacketIDWithPlatformVivoSDKPay", new object[] { packgeid, unitPrice, itemName });
      }
      catch (System.Exception exception)
      {
          Debug.LogException(exception);
      }
    }

    public override void OnPurchasePacketIDWithPlatformOPPOPay(int packgeid, int unitPrice, string itemName)
    {
      try
      {
          UnitedPlatform.Call("PurchasePacketIDWithPlatformOPPOSDKPay", new object[] { packgeid, unitPrice, itemName });
      }
      catch (System.Exception exception)
      {
          Debug.LogException(exception);
      }
    }

    public override void OnPurchasePacketIDWithPlatformPPSPay(int packgeid, int unitPrice, string itemName)
    {
      try
      {
          UnitedPlatform.Call("PurchasePacketIDWithPlatformPPSSDKPay", new object[] { packgeid, unitPrice, itemName });
      }
      catch (System.Exception exception)
      {
          Debug.LogException(exception);
      }
    }

    public override void OnPurchasePacketIDWithPlatformFriendPlayPay(int packgeid, int unitPrice, string itemName)
    {
      try
      {
          UnitedPlatform.Call("PurchasePacketIDWithPlatformFriendPlayPay", new object[] { packgeid, unitPrice, itemName });
      }
      catch (System.Exception exception)
      {
          Debug.LogException(exception);
      }
    }

    public override void OnPurchasePacketIDWithPlatformHuaWeiPay(int packgeid, int unitPrice, string itemName) 
    {
      try
      {
          UnitedPlatform.Call("PurchasePacketIDWithPlatformHuaWeiPay", new object[] { packgeid, unitPrice, itemName });
      }
      catch (System.Exception exception)
      {
          Debug.LogException(exception);
      }
    }

    public override void OnPurchasePacketIDWithPlatformDianYouPay(int packgeid, int unitPrice, string itemName)
    {
      try
      {
          UnitedPlatform.Call("PurchasePacketIDWithPlatformDianYouPay", new object[] { packgeid, unitPrice, itemName });
      }
      catch (System.Exception exception)
      {
          Debug.LogException(exception);
      }
    }

    public override void OnPurchasePacketIDWithPlatformZhuoYiPay(int packgeid, int unitPrice, string itemName)
    {
      try
      {
          UnitedPlatform.Call("PurchasePacketIDWithPlatformZhuoYiPay", new object[] { packgeid, unitPrice, itemName });
      }
      catch (System.Exception exception)
      {
          Debug.LogException(exception);
      }
    }

    public override void OnCountGameTimeStart()
    {
		try
		{
            UnitedPlatform.Call("CountGameTimeStart", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    public override void CountGameTimeOver()
    {
		try
		{
            UnitedPlatform.Call("CountGameTimeOver", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// Logout maps to Java "OnLoginWith1SDKLogout".
    /// </summary>
    public override void OnLoginOut()
    {
		try
		{
            UnitedPlatform.Call("OnLoginWith1SDKLogout", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    /// <summary>
    /// This call is not wrapped in try/catch. If the helper could not be created, the property
    /// returns null and a NullReferenceException reaches the caller; Java exceptions also
    /// propagate. CallStatic runs a static method of the helper's class.
    /// </summary>
    public override string OnDecodeGB18030(byte[] code)
    {
        return StringNatvieIconV.CallStatic<string>("iconvStringUsePlatform",new object[]{code});
    }

    /// <summary>
    /// Like OnDecodeGB18030, this passes exceptions to the caller. The Java byte array is returned
    /// as a C# byte[].
    /// </summary>
    public override byte[] OnEncodeGB18030(string content)
    {
        return StringNatvieIconV.CallStatic<byte[]>("iconvStrint2GBKByteArrayUsePlatform", new object[] { content });
    }

    public override void OnSavePhotoToNaviteDevice(string photoFilePath)
    {
		try
		{
            UnitedPlatform.Call("SavePhotoToAndroidDevice", new object[] { photoFilePath });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }

    public override void OnAppUpdate(string appUpdateContent)
    {
		try
		{
            UnitedPlatform.Call("AppUpdate", new object[] { appUpdateContent });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }  

      /// <summary>
      /// Stays false when the call fails, so an unavailable bridge is reported as not connected.
      /// </summary>
      public override bool OnCheckNetConnect()
    {
        bool connected=false;
        try
        {
            connected=UnitedPlatform.Call<bool>("CheckNetConnect", new object[0]);
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogError(exception);
        }
		return connected;
    }

    public override void OnUpZipFile(string inZipFile, string folderPath)
    {
		try
		{
            UnitedPlatform.Call("UpZipFile", new object[] { inZipFile, folderPath });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }


    /// <summary>
    /// Returns false on failure, so the function is then treated as unsupported.
    /// </summary>
    public override bool OnPlartformSupportLuaFunction(string funtionName)
    {
        bool supported=false;
        try
        {
			supported = UnitedPlatform.Call<bool>("PlartformSupportLuaFunction", new object[] { funtionName });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogError(exception);
        }
		return supported;
    }


    public override void OnShowPortraitWebview(string url)
    {
		try
		{
            UnitedPlatform.Call("ShowPortraitWebview", new object[] { url });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }

    public override void OnShowLandscapeWebview(string url)
    {
		try
		{
            UnitedPlatform.Call("ShowLandscapeWebview", new object[] { url });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }

    public override void OnPlartformSelectRecommond(string pkg, string pkg_url)
    {
		try
		{
            UnitedPlatform.Call("PlartformSelectRecommond", new object[] { pkg, pkg_url });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }

    /// <summary>
    /// Returns false on failure, the same as when Java reports that the package cannot be opened.
    /// </summary>
    public override bool OnPlatformCanOpenApplication(string pkg)
    {
		bool canOpen = false;
		try
		{
			canOpen = UnitedPlatform.Call<bool>("PlatformCanOpenApplication",new object[]{pkg});
		}
		catch (System.Exception exception)
		{
			UnityEngine.Debug.LogError(exception);
		}
		return canOpen;
    }

    public override void OnPlatformOpenApplication(string pkg, string pkg_url)
    {
		try
		{
            UnitedPlatform.Call("PlatformOpenApplication", new object[] { pkg, pkg_url });
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception);
		}
    }

    public override void OnSpeakChatStart()
    {
		try
		{
            UnitedPlatform.Call("SpeakChatStart", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    public override void OnSpeakChatStop()
    {
		try
		{
            UnitedPlatform.Call("SpeakChatStop", new object[0]);
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

    public override void OnPlayChatSpeak(string chatURL)
    {
		try
		{
            UnitedPlatform.Call("PlayChatSpeak", new object[] { chatURL });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
    }

	/// <summary>
	/// The array and its length are passed as separate arguments. The length is not checked against
	/// imagebytes.Length here.
	/// </summary>
	public override void OnSavePhotoToPhone(byte[] imagebytes, int bytesLength)
	{
		try
		{
			Debug.Log("------OnSavePhotoToPhone----");
            UnitedPlatform.Call("SavePhotoBytesToPhone", new object[] { imagebytes, bytesLength });
		}
		catch (System.Exception exception)
		{
			Debug.LogException(exception);
		}
	}
    /// <summary>
    /// Sends five arguments in the order sharePlatform (int), text, title, targetUrl, filePath.
    /// </summary>
    public override void OnShareContentWithUMShareQQWeixin(int sharePlatform,string text, string title,string targetUrl, string filePath)
    {
        try
        {
            UnitedPlatform.Call("ShareContentWithUMShareQQWeixin", new object[] { sharePlatform,text, title,targetUrl,filePath });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }
    /// <summary>
    /// Returns the bytes from Java "LoadAB", or null on failure, so callers must handle null.
    /// </summary>
    public override byte[] LoadResFromJarFile(string path)
    {
        try
        {
            return UnitedPlatform.Call<byte[]>("LoadAB", new object[] { path });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
        return null;
    }
    public override void OnUCAndroidEscape()
    {
        try
        {
            UnitedPlatform.Call("OnUCAndroidEscape");
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }

    public override void OnChooseAvatarFromPhotoAlbum()
    {
        try
        {
            UnitedPlatform.Call("ChooseAvatarFromPhotoAlbum");
        }
        catch(System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }

    public override void OnChooseAvatarFromTakePhoto()
    {
        try
        {
            UnitedPlatform.Call("ChooseAvatarFromTakePhoto");
        }
        catch(System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }

       /// <summary>
       /// Returns an empty string on failure, not null and not a base-class value.
       /// </summary>
       public override string OnImagePathWithUserID(int userId , string md5)
    {
        string imagePath = string.Empty;
        try
        {
          imagePath=UnitedPlatform.Call<string>("ImagePathWithUserID",new object[]{userId,md5});
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
        return imagePath;
    }
    /// <summary>
    /// This method and its Bool, Int and String variants send one string message. They differ only
    /// in return type and in what they return on failure: nothing, false, -1 or an empty string.
    /// </summary>
    public override void SendPlatformMsg(string msg)
    {
        try
        {
            UnitedPlatform.Call("OnSendPlatformMsg", new object[] { msg });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
    }
    public override bool SendPlatformMsgBool(string msg)
    {
        bool value = false;
        try
        {
            value = UnitedPlatform.Call<bool>("OnSendPlatformMsgBool", new object[] { msg });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
        return value;
    }

    /// <summary>
    /// Returns -1 when the call fails, so a Java result of -1 cannot be told apart from a failure.
    /// </summary>
    public override int SendPlatformMsgInt(string msg)
    {
        int value = -1;
        try
        {
            value = UnitedPlatform.Call<int>("OnSendPlatformMsgInt", new object[] { msg });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
        return value;
    }

    public override string SendPlatformMsgString(string msg)
    {
        string value=string.Empty;
        try
        {
            value = UnitedPlatform.Call<string>("OnSendPlatformMsgString", new object[] { msg });
        }
        catch (System.Exception exception)
        {
            UnityEngine.Debug.LogException(exception);
        }
        return value;
    }
}
