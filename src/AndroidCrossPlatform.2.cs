using UnityEngine;
using System.Text;
using System;


public class AndroidCrossPlatform : CrossPlatform
{
    /// <summary>
    /// 第三方账号登录
    /// </summary>
    public override void OnThirdSdkLogin()
    {
        SendPlatformMsg("onidlogin");
    }

    /// <summary>
    /// 第三方账号登录1SDK
    /// </summary>
    public override void OnThirdSdkLogin1SDK()
    {
        SendPlatformMsg("onloginthird");
    }

    /// <summary>
    /// 获取账号数量
    /// </summary>
    /// <returns></returns>
    public override int GetAccountCount()
    {
        string jsonString = SendPlatformMsgString("accountlist");
        AccountBean[] listObjectBean = JsonUtility.FromJson<AccountBean[]>(jsonString);

        if (listObjectBean.Length > 10)
        {
            Debug.LogError("QQQQQ");
        }

        return listObjectBean.Length;
    }

    /// <summary>
    /// 根据索引获取账号
    /// </summary>
    /// <returns></returns>
    public override AccountBean GetAccountBeanByIndex(int index)
    {
        string jsonString = SendPlatformMsgString("accountlist");
        AccountBean[] listObjectBean = JsonUtility.FromJson<AccountBean[]>(jsonString);
        if (listObjectBean.Length <= 0)
            return null;

        return listObjectBean[index];
    }

    // 注册
    public override void OnRegisteAccount(string account, string passWord)
    {
        SendPlatformMsgString("onregist|" + account + "|" + passWord);
    }

    // 修改账号密码
    public override void OnModifyPassword(string passWord)
    {
        SendPlatformMsgString("onmodifykeyback|" + passWord);
    }

    // 手机号绑定验证码
    public override void OnBindPhoneAuth(string phoneNumber)
    {
        Debug.Log("BindPhoneAuth" + phoneNumber);
        SendPlatformMsgString("onphonebindauthback" + "|" + phoneNumber);
    }

    // 绑定手机号
    public override void OnBingPhone(string phoneNumberAuth)
    {
        SendPlatformMsgString("onbindphoneacount" + "|" + phoneNumberAuth);
    }

    // 手机找回密码验证码
    public override void OnFindPasswordSmsAuth(string phoneNumber)
    {
        SendPlatformMsgString("onphonebindauthbackpass" + "|" + phoneNumber);
    }

    // 手机找回密码
    public override void OnFindPasswordSms(string phoneNumber, string fetchSms, string passWord)
    {
        SendPlatformMsgString("onphonebindauthbackto" + "|" + phoneNumber + "|" + fetchSms + "|" + passWord);

    }

    // 邮箱找回密码
    public override void OnFindPasswwordEmail(string email)
    {
        SendPlatformMsg("onemailtosend" + "|" + email);
    }

    //  获取手机的账号体系
    public override string OnGetPlatformAccountList()
    {
        string jsonString = SendPlatformMsgString("accountlist");
        AccountBean[] listObjectBean = JsonUtility.FromJson<AccountBean[]>(jsonString);

        if (listObjectBean.Length > 10)
        {
            Debug.LogError("QQQQQ");
        }
        return jsonString;
    }

    // 手机购买钻石
    public override void OnPurchaseCount(int count)
    {
        Debug.Log("OnPurchaseCount" + count);
        SendPlatformMsgString("buywebhperoduct" + "|" + count);
    }


    // 购买钻石 (苹果)
    public override void OnPurchaseOther()
    {

    }

    // 购买钻石(谷歌)
    public override void OnPurchaseMobileMarket(string orderId)
    {
        SendPlatformMsgString("onmakesgoogleorderiapreserved" + "|" + orderId);
    }

    // 服务器发货
    public override void OnPurchasePacketID(int packetId)
    {
        SendPlatformMsgString("onmakesorderserverid" + "|" + packetId);
    }

    // 移动全网通发货
    public override void OnPurchaseMobileEgameStand(string orderId, string payCode)
    {
        SendPlatformMsgString("egamestandbyway" + "|" + orderId + "|" + payCode);
    }

    // google pay 发货
    public override void OnPurchaseMakesGooglePay(string orderId, string signId)
    {
        SendPlatformMsgString("onmakesgooglepay" + "|" + orderId + "|" + signId);
    }

    //  支付宝发货
    public override void OnPurchasePacketIDWithPlatformAliPay(int packetId)
    {
        SendPlatformMsgString("payserverwithaliapp" + "|" + packetId);
    }

    // 微信发货
    public override void OnPurchasePacketIDWithPlatformWeixinPay(int packetId)
    {
        SendPlatformMsgString("payserverwithweixinpay" + "|" + packetId);
    }

    // 1SDk 发货
    public override void OnPurchasePacketIDWithPlatform1SDKPay(int packetId, int diamod, string orderId, int count)
    {
        SendPlatformMsgString("payserverwith1sdk" + "|" + packetId + "|" + diamod + "|" + orderId + "|" + count);
    }

    // Sikai 发货
    public override void OnPurchasePacketIDWithPlatformSiKaiPay(int packetId, int diamod, string orderId)
    {
        SendPlatformMsgString("payserverwithsikai" + "|" + packetId + "|" + diamod + "|" + orderId);
    }

    // 百度 发货
    public override void OnPurchasePacketIDWithPlatformBaiduPay(int packetId, int diamod, string orderId)
    {
        SendPlatformMsgString("payserverwithbaidu" + "|" + packetId + "|" + diamod + "|" + orderId);
    }

    // 百度单机 发货
    public override void OnPurchasePacketIDWithPlatformBaiduSinglePay(int packetId, int diamod, string orderId, int count)
    {
        SendPlatformMsgString("payserverwithbaidusingle" + "|" + packetId + "|" + diamod + "|" + orderId + "|" + count);
    }

    // VIVO  发货
    public override void OnPurchasePacketIDWithPlatformVivoPay(int packetId, int diamod, string orderId)
    {
        SendPlatformMsgString("payserverwithvivo" + "|" + packetId + "|" + diamod + "|" + orderId);
    }


    // OPPO  发货
    public override void OnPurchasePacketIDWithPlatformOPPOPay(int packetId, int diamod, string orderId)
    {
        SendPlatformMsgString("payserverwithoppo" + "|" + packetId + "|" + diamod + "|" + orderId);
    }

    // PPS  发货
    public override void OnPurchasePacketIDWithPlatformPPSPay(int packetId, int diamod, string orderId)
    {
        SendPlatformMsgString("payserverwithpps" + "|" + packetId + "|" + diamod + "|" + orderId);
    }

    // 朋友玩游戏 发货
    public override void OnPurchasePacketIDWithPlatformFriendPlayPay(int packetId, int diamod, string orderId)
    {
        SendPlatformMsgString("payserverwithfriendplay" + "|" + packetId + "|" + diamod + "|" + orderId);
    }

    // huawei 发货
    public override void OnPurchasePacketIDWithPlatformHuaWeiPay(int packetId, int diamod, string orderId)
    {
        SendPlatformMsgString("payserverwithhuawei" + "|" + packetId + "|" + diamod + "|" + orderId);
    }

    // dianyou 发货
    public override void OnPurchasePacketIDWithPlatformDianYouPay(int packetId, int diamod, string orderId)
    {
        SendPlatformMsgString("payserverwithdianyou" + "|" + packetId + "|" + diamod + "|" + orderId);
    }

    // 卓易付发货
    public override void OnPurchasePacketIDWithPlatformZhuoYiPay(int packetId, int diamod, string orderId)
    {
        SendPlatformMsgString("payserverwithzhuoyi" + "|" + packetId + "|" + diamod + "|" + orderId);
    }

    // 计时开始
    public override void OnCountGameTimeStart()
    {
    }

    //结束计时
    public override void CountGameTimeOver()
    {
    }

    // 退出登录
    public override void OnLoginOut()
    {
        IntentNameClass.RecoverData();
        ClientConfStore.RecoverData();
        SendPlatformMsg("finishingameactivity");
    }

    // byte[] to string
    public override string OnDecodeGB18030(byte[] byteChars)
    {
        return Encoding.GetEncoding(54936).GetString(byteChars);
    }

    // string to byte[]
    public override byte[] OnEncodeGB18030(string strChars)
    {
        return Encoding.GetEncoding(54936).GetBytes(strChars);
    }

    // 将图片下载到系统相册
    public override void OnSavePhotoToNaviteDevice(string strFileName)
    {
        SendPlatformMsgString("SaveImageProtableName" + "|" + strFileName);
    }

    public override void OnAppUpdate(string url)
    {
        SendPlatformMsgString("updategame" + "|" + url);
    }

    public override bool OnCheckNetConnect()
    {
        return SendPlatformMsgBool("networkavaliable");
    }

    public override void OnUpZipFile(string srcFile, string distDir)
    {
        SendPlatformMsgString("setResPath" + "|" + srcFile + "|" + distDir);
    }

    public override bool OnPlartformSupportLuaFunction(string func)
    {
        return SendPlatformMsgBool(func);
    }

    public override void OnShowPortraitWebview(string url)
    {
        SendPlatformMsgString("portraitwebview" + "|" + url);
    }


    // 景观模式
    public override void OnShowLandscapeWebview(string url)
    {
        SendPlatformMsgString("landscapewebview" + "|" + url);
    }

    public override void OnPlartformSelectRecommond(string plateType, string totalGameScore)
    {

    }

    // 设备中安装了指定程序
    public override bool OnPlatformCanOpenApplication(string strProgram)
    {
        return SendPlatformMsgBool("ismatchprofessionintent" + "|" + strProgram);
    }

    public override void OnPlatformOpenApplication(string strProgramPath, string strParams)
    {
        SendPlatformMsgString("toStartInstallProgram" + strProgramPath + "|" + strParams);
    }

    public override void OnSpeakChatStart()
    {
        SendPlatformMsg("startspeakchat");
    }

    public override void OnSpeakChatStop()
    {
        SendPlatformMsg("stopspeakchat");
    }

    public override void OnPlayChatSpeak(string strBuffer)
    {
        SendPlatformMsgString("playspeakchat" + "|" + strBuffer);
    }

    public override void OnSavePhotoToPhone(byte[] vData, int size)
    {
        string tempBase64 = Convert.ToBase64String(vData);
        SendPlatformMsgString("saveimagedata" + "|" + tempBase64 + "|" + size.ToString());
    }

    public override void OnShareContentWithUMShareQQWeixin(int type, string shareContent, string picUrl, string targetUrl, string title)
    {
        string jsonStr = type + "|" + shareContent + "|" + picUrl + "|" + targetUrl + "|" + title;
        SendPlatformMsgString("shareContent" + "|" + jsonStr);
    }

    // 加载 apk 内中文字符名称的 图片
    public override byte[] LoadResFromJarFile(string fileName)
    {
        return null;
    }

    public override void OnUCAndroidEscape()
    {
        SendPlatformMsg("checkfileonucexists");
    }

    // 相册头像选取
    public override void OnChooseAvatarFromPhotoAlbum()
    {
        SendPlatformMsg("choosefromAlbum");
    }

    // 拍照头像选取
    public override void OnChooseAvatarFromTakePhoto()
    {
        SendPlatformMsg("choosefromtakephoto");
    }

    // 头像图片存放路径
    public override string OnImagePathWithUserID(int userId, string imageFileName)
    {
        return "";
    }

}
