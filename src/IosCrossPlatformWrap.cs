/*
 * Exposes an IosCrossPlatform object to Lua scripts as a library table named "IosCrossPlatform",
 * whose functions read their arguments off the Lua stack, call the matching instance method and
 * push any result back. Register must run against a Lua state before scripts can call New or any
 * other function here; it pairs each Lua name with a static callback and hands the list to
 * LuaScriptMgr.RegisterLib with CrossPlatform as the base type. Apart from New and GetClassType,
 * each callback expects the object itself at stack index 1 and its real arguments from index 2, so
 * scripts call them with colon syntax. The only state kept here is the cached class type.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members; the wrapped object is fetched from the Lua stack on each call rather
/// than stored here.
/// </summary>
public class IosCrossPlatformWrap
{
	/// <summary>
	/// A new method on IosCrossPlatform stays invisible to Lua until it gets an entry in regs and a
	/// matching static callback below; the Lua name need not equal the callback name, as New shows
	/// by binding to _CreateIosCrossPlatform.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each string is the name scripts call and is kept identical to the C# method it reaches,
		// spelling included (OnBingPhone, OnPlartformWXAppInstalled), so renaming either side
		// alone breaks the link between Lua code and this table.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("FreeCounter", FreeCounter),
			new LuaMethod("OnUserFeedBack", OnUserFeedBack),
			new LuaMethod("OnGotoPlatformActivity", OnGotoPlatformActivity),
			new LuaMethod("OnAchivePlatformGameReplaceVersion", OnAchivePlatformGameReplaceVersion),
			new LuaMethod("OnAchivePlatformConfigHallThemeMode", OnAchivePlatformConfigHallThemeMode),
			new LuaMethod("OnAchivePlatformConfigLoagingIpadScreen", OnAchivePlatformConfigLoagingIpadScreen),
			new LuaMethod("OnAchivePlatformConfigPlatformUrl", OnAchivePlatformConfigPlatformUrl),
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
			new LuaMethod("OnRequestPlatformOnLineSetting", OnRequestPlatformOnLineSetting),
			new LuaMethod("OnPlatFormReview", OnPlatFormReview),
			new LuaMethod("OnAchivePlatformVersion", OnAchivePlatformVersion),
			new LuaMethod("OnLoginAccount", OnLoginAccount),
			new LuaMethod("OnLoginAcountByUserID", OnLoginAcountByUserID),
			new LuaMethod("OnLoginGuest", OnLoginGuest),
			new LuaMethod("OnLoginAuto", OnLoginAuto),
			new LuaMethod("OnLoginPhone", OnLoginPhone),
			new LuaMethod("OnLoginPhoneAuth", OnLoginPhoneAuth),
			new LuaMethod("OnLoginQQ", OnLoginQQ),
			new LuaMethod("OnLoginWX", OnLoginWX),
			new LuaMethod("GetAccountCount", GetAccountCount),
			new LuaMethod("OnFindPasswordSmsAuth", OnFindPasswordSmsAuth),
			new LuaMethod("OnFindPasswordSms", OnFindPasswordSms),
			new LuaMethod("OnBindPhoneAuth", OnBindPhoneAuth),
			new LuaMethod("OnBingPhone", OnBingPhone),
			new LuaMethod("OnGetPlatformAccountList", OnGetPlatformAccountList),
			new LuaMethod("OnPurchaseCount", OnPurchaseCount),
			new LuaMethod("OnPurchaseOther", OnPurchaseOther),
			new LuaMethod("OnAppUpdate", OnAppUpdate),
			new LuaMethod("OnPurchasePacketID", OnPurchasePacketID),
			new LuaMethod("OnPurchaseApplePacketID", OnPurchaseApplePacketID),
			new LuaMethod("OnPurchaseMakesUp", OnPurchaseMakesUp),
			new LuaMethod("OnAchivePurchaseMakesUpList", OnAchivePurchaseMakesUpList),
			new LuaMethod("OnPurchasePacketIDWithPlatformAliPay", OnPurchasePacketIDWithPlatformAliPay),
			new LuaMethod("OnPurchasePacketIDWithPlatformWeixinPay", OnPurchasePacketIDWithPlatformWeixinPay),
			new LuaMethod("OnPurchasePacketIDWithPlatformQMPay", OnPurchasePacketIDWithPlatformQMPay),
			new LuaMethod("OnPurchasePacketIDWithPlatformHTPay", OnPurchasePacketIDWithPlatformHTPay),
			new LuaMethod("OnPurchasePacketIDWithPlatform1SDK_IOSPay", OnPurchasePacketIDWithPlatform1SDK_IOSPay),
			new LuaMethod("OnDecodeGB18030", OnDecodeGB18030),
			new LuaMethod("OnEncodeGB18030", OnEncodeGB18030),
			new LuaMethod("OnSavePhotoToNaviteDevice", OnSavePhotoToNaviteDevice),
			new LuaMethod("OnShowPortraitWebview", OnShowPortraitWebview),
			new LuaMethod("OnShowLandscapeWebview", OnShowLandscapeWebview),
			new LuaMethod("OnShowPhoneInternetExplorer", OnShowPhoneInternetExplorer),
			new LuaMethod("OnPlartformWXAppInstalled", OnPlartformWXAppInstalled),
			new LuaMethod("OnPlartformSupportLuaFunction", OnPlartformSupportLuaFunction),
			new LuaMethod("OnPlartformSelectRecommond", OnPlartformSelectRecommond),
			new LuaMethod("OnPlatformCanOpenApplication", OnPlatformCanOpenApplication),
			new LuaMethod("OnPlatformOpenApplication", OnPlatformOpenApplication),
			new LuaMethod("OnCallPlatformPCEggsNotify", OnCallPlatformPCEggsNotify),
			new LuaMethod("OnEnterGame", OnEnterGame),
			new LuaMethod("OnExitGame", OnExitGame),
			new LuaMethod("OnSpeakChatStart", OnSpeakChatStart),
			new LuaMethod("OnSpeakChatStop", OnSpeakChatStop),
			new LuaMethod("OnPlayChatSpeak", OnPlayChatSpeak),
			new LuaMethod("OnSavePhotoToPhone", OnSavePhotoToPhone),
			new LuaMethod("OnUMBeginLogPageView", OnUMBeginLogPageView),
			new LuaMethod("OnUMEndLogPageView", OnUMEndLogPageView),
			new LuaMethod("OnUMEvent", OnUMEvent),
			new LuaMethod("OnUMEventWithValue", OnUMEventWithValue),
			new LuaMethod("OnUMBeginEvent", OnUMBeginEvent),
			new LuaMethod("OnUMEndEvent", OnUMEndEvent),
			new LuaMethod("OnShareContentWithUMShareQQWeixin", OnShareContentWithUMShareQQWeixin),
			new LuaMethod("OnInitPlatformServerInfo", OnInitPlatformServerInfo),
			new LuaMethod("OnAchivePlatformUserPhoneNumber", OnAchivePlatformUserPhoneNumber),
			new LuaMethod("OnChooseAvatarFromPhotoAlbum", OnChooseAvatarFromPhotoAlbum),
			new LuaMethod("OnChooseAvatarFromTakePhoto", OnChooseAvatarFromTakePhoto),
			new LuaMethod("OnImagePathWithUserID", OnImagePathWithUserID),
			new LuaMethod("SendPlatformMsg", SendPlatformMsg),
			new LuaMethod("SendPlatformMsgBool", SendPlatformMsgBool),
			new LuaMethod("SendPlatformMsgInt", SendPlatformMsgInt),
			new LuaMethod("SendPlatformMsgString", SendPlatformMsgString),
			new LuaMethod("New", _CreateIosCrossPlatform),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed, so scripts reach the object's state only through
		// the methods above; the empty array is still passed because RegisterLib takes a field
		// list.
		LuaField[] fields = new LuaField[]
		{
		};

		// Registers under the name "IosCrossPlatform", with typeof(IosCrossPlatform) as the
		// wrapped type and typeof(CrossPlatform) as its base type.
		LuaScriptMgr.RegisterLib(L, "IosCrossPlatform", typeof(IosCrossPlatform), regs, fields, typeof(CrossPlatform));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
	/// ahead-of-time compiled targets such as iOS need; each callback below carries it for the same
	/// reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateIosCrossPlatform(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which on entry is the number of
		// arguments the script passed.
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments is accepted: IosCrossPlatform.New() gives count 0, while
		// IosCrossPlatform:New() also passes the library table, gives count 1 and lands in the
		// error branch.
		if (count == 0)
		{
			IosCrossPlatform obj = new IosCrossPlatform();
			// The new instance goes onto the Lua stack, and returning 1 tells Lua that one result
			// was pushed.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Reports the bad call to the Lua caller by name; no object is created on this path.
			LuaDLL.luaL_error(L, "invalid arguments to method: IosCrossPlatform.New");
		}

		// Zero results; reached only if the error call above returns into this frame.
		return 0;
	}

	/// <summary>
	/// Held in a static field so GetClassType can push it without reading anything from the stack.
	/// </summary>
	static Type classType = typeof(IosCrossPlatform);
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type for IosCrossPlatform, not an instance, and ignores any arguments the
		// script passed, since nothing is read from the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FreeCounter(IntPtr L)
	{
		// CheckArgsCount includes self in its count: 2 means the object plus one value, as in
		// obj:FreeCounter(n).
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf takes the object from index 1, the implicit self of a colon call, and
		// is passed the expected type name along with it.
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Lua numbers arrive as double and are cast to ulong, which drops any fraction (5.9
		// becomes 5); for a negative or out-of-range value C#'s unchecked conversion leaves the
		// result unspecified.
		ulong arg0 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		obj.FreeCounter(arg0);
		// Returns 0 because FreeCounter has no result, so the Lua call yields nothing.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUserFeedBack(IntPtr L)
	{
		// Only self is expected, so the count is 1; calling with a dot and no object, as
		// obj.OnUserFeedBack(), fails this check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		obj.OnUserFeedBack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGotoPlatformActivity(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		obj.OnGotoPlatformActivity();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformGameReplaceVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// The int result goes back as a Lua number, and returning 1 makes it the value of the Lua
		// call.
		int o = obj.OnAchivePlatformGameReplaceVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformConfigHallThemeMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		int o = obj.OnAchivePlatformConfigHallThemeMode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformConfigLoagingIpadScreen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// A bool result is pushed as a Lua boolean, so scripts can test it directly in an if.
		bool o = obj.OnAchivePlatformConfigLoagingIpadScreen();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformConfigPlatformUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// The string result is pushed as a Lua string; returning 1 hands it to the script.
		string o = obj.OnAchivePlatformConfigPlatformUrl();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSetReciverName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// GetLuaString reads the single argument at index 2, right after self.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnSetReciverName(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSetSpliteTag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Same shape as OnSetReciverName: self plus one string, nothing returned.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnSetSpliteTag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInitUnitedPlatform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		obj.OnInitUnitedPlatform();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformUDID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Takes no arguments beyond self and returns one string to the script.
		string o = obj.OnAchivePlatformUDID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSetNativePlatformInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// The two numbers are read from indexes 2 and 3 in the order the script passed them and
		// truncated toward zero by the int casts, so 7.8 becomes 7 and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.OnSetNativePlatformInfo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInAppleReview(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// GetBoolean reads index 2 as the flag passed to the instance method.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OnInAppleReview(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformUMengKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string o = obj.OnAchivePlatformUMengKey();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformSource(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string o = obj.OnAchivePlatformSource();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformDeviceType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string o = obj.OnAchivePlatformDeviceType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformFileDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string o = obj.OnAchivePlatformFileDir();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRequestPlatformOnLineSetting(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// No arguments and no result; anything this produces must reach Lua by some other route
		// than this call's return values.
		obj.OnRequestPlatformOnLineSetting();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlatFormReview(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Returns a bool, pushed as one Lua boolean result.
		bool o = obj.OnPlatFormReview();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string o = obj.OnAchivePlatformVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoginAccount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Three slots in all: self, then index 2 becomes arg0 and index 3 becomes arg1, so
		// swapping the two strings in the script swaps them here too.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnLoginAccount(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoginAcountByUserID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Truncates the Lua number to int; a value beyond int range has an unspecified result
		// under an unchecked cast.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnLoginAcountByUserID(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoginGuest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		obj.OnLoginGuest();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoginAuto(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Reads one boolean after self; the count of 2 rejects a call that leaves the flag out.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OnLoginAuto(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoginPhone(IntPtr L)
	{
		// Four slots: self followed by three strings, read from indexes 2, 3 and 4 in that order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.OnLoginPhone(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoginPhoneAuth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Self plus one string; nothing is returned to Lua.
		obj.OnLoginPhoneAuth(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoginQQ(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Like OnLoginWX below, takes only self and returns nothing.
		obj.OnLoginQQ();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLoginWX(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		obj.OnLoginWX();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAccountCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// The int count is pushed as a Lua number result.
		int o = obj.GetAccountCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFindPasswordSmsAuth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// One string after self; the count must be exactly 2.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnFindPasswordSmsAuth(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFindPasswordSms(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Same layout as OnLoginPhone: self plus three strings taken in stack order.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.OnFindPasswordSms(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBindPhoneAuth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnBindPhoneAuth(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBingPhone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Self plus one string, like OnBindPhoneAuth just above.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnBingPhone(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGetPlatformAccountList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// The list comes back as a single string rather than a Lua table, so any structure in it
		// must be taken apart on the Lua side.
		string o = obj.OnGetPlatformAccountList();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchaseCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// The number is truncated to int before the call, so 2.5 is passed on as 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnPurchaseCount(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchaseOther(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Only self is read; no arguments and no result.
		obj.OnPurchaseOther();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAppUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// One string after self is handed to OnAppUpdate unchanged.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnAppUpdate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchasePacketID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// A fractional id is truncated toward zero before it reaches the instance method.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnPurchasePacketID(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchaseApplePacketID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Two strings after self, read from indexes 2 and 3 in order.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnPurchaseApplePacketID(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchaseMakesUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// One number after self, truncated to int.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnPurchaseMakesUp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePurchaseMakesUpList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Returns a single string, not a Lua table.
		string o = obj.OnAchivePurchaseMakesUpList();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchasePacketIDWithPlatformAliPay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Single id read from index 2 and truncated to int; nothing is returned.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnPurchasePacketIDWithPlatformAliPay(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchasePacketIDWithPlatformWeixinPay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Same shape as the AliPay variant: self plus one int.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OnPurchasePacketIDWithPlatformWeixinPay(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchasePacketIDWithPlatformQMPay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Mixed arguments: indexes 2 and 3 are read as numbers and index 4 as a string, so a call
		// such as obj:OnPurchasePacketIDWithPlatformQMPay(3, 1, s) fills the four slots the count
		// requires.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.OnPurchasePacketIDWithPlatformQMPay(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchasePacketIDWithPlatformHTPay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Five slots: self, number, number, string, number; the fourth argument from the script
		// (index 5) is read as a number after the string.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.OnPurchasePacketIDWithPlatformHTPay(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPurchasePacketIDWithPlatform1SDK_IOSPay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Same layout as the QMPay callback: two numbers then one string after self.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.OnPurchasePacketIDWithPlatform1SDK_IOSPay(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDecodeGB18030(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// GetArrayNumber<byte> turns the Lua value at index 2 into a byte array, which is then
		// decoded to a string and pushed back as one result.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		string o = obj.OnDecodeGB18030(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEncodeGB18030(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The string is encoded and the resulting byte array goes back through PushArray as the
		// single result.
		byte[] o = obj.OnEncodeGB18030(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSavePhotoToNaviteDevice(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// One string after self; nothing returned.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnSavePhotoToNaviteDevice(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnShowPortraitWebview(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Portrait and landscape variants take the same single string and differ only in the
		// instance method they call.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnShowPortraitWebview(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnShowLandscapeWebview(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnShowLandscapeWebview(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnShowPhoneInternetExplorer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Self plus one string, no result.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnShowPhoneInternetExplorer(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlartformWXAppInstalled(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Takes only self and returns one Lua boolean.
		bool o = obj.OnPlartformWXAppInstalled();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlartformSupportLuaFunction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// One string in, one bool out; the count of 2 includes self.
		bool o = obj.OnPlartformSupportLuaFunction(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlartformSelectRecommond(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Two strings after self, passed on in the order the script gave them.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnPlartformSelectRecommond(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlatformCanOpenApplication(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// One string in, one boolean result out.
		bool o = obj.OnPlatformCanOpenApplication(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlatformOpenApplication(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Two strings after self; nothing is returned, so any outcome is not reported through this
		// call.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnPlatformOpenApplication(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCallPlatformPCEggsNotify(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Only self; no arguments and no result.
		obj.OnCallPlatformPCEggsNotify();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnterGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// OnEnterGame and OnExitGame below are separate calls; nothing in these callbacks checks
		// that they come in pairs.
		obj.OnEnterGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnExitGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		obj.OnExitGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSpeakChatStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Start and stop are independent Lua calls; this layer keeps no record of whether a start
		// is pending.
		obj.OnSpeakChatStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSpeakChatStop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		obj.OnSpeakChatStop();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlayChatSpeak(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// One string after self, no result.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnPlayChatSpeak(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSavePhotoToPhone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// A byte array from index 2 and a number from index 3, truncated to int, are passed
		// together in that order.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.OnSavePhotoToPhone(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUMBeginLogPageView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Begin and end page-view calls each take one string; matching them up is left to the
		// instance methods and the scripts.
		obj.OnUMBeginLogPageView(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUMEndLogPageView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnUMEndLogPageView(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUMEvent(IntPtr L)
	{
		// One string after self; the count must be exactly 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnUMEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUMEventWithValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Two strings after self: index 2 becomes arg0 and index 3 becomes arg1.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.OnUMEventWithValue(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUMBeginEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Like the page-view pair, begin and end events are separate calls with no pairing check
		// here.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnUMBeginEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUMEndEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OnUMEndEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnShareContentWithUMShareQQWeixin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Six slots: self, one number truncated to int at index 2, then four strings from indexes
		// 3 to 6 in order.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		string arg4 = LuaScriptMgr.GetLuaString(L, 6);
		obj.OnShareContentWithUMShareQQWeixin(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInitPlatformServerInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Two numbers after self, each truncated to int, read from indexes 2 and 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.OnInitPlatformServerInfo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAchivePlatformUserPhoneNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Takes only self and returns one string.
		string o = obj.OnAchivePlatformUserPhoneNumber();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnChooseAvatarFromPhotoAlbum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Only self; no result, so anything chosen does not come back through this call.
		obj.OnChooseAvatarFromPhotoAlbum();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnChooseAvatarFromTakePhoto(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// Same shape as OnChooseAvatarFromPhotoAlbum: only self, no result.
		obj.OnChooseAvatarFromTakePhoto();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnImagePathWithUserID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		// A number truncated to int at index 2 and a string at index 3 go in; one string comes
		// back as the result.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string o = obj.OnImagePathWithUserID(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendPlatformMsg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Sends the message string and returns nothing; the three variants below take the same
		// single string and differ only in the type they push back.
		obj.SendPlatformMsg(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendPlatformMsgBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Pushes the bool answer as a Lua boolean.
		bool o = obj.SendPlatformMsgBool(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendPlatformMsgInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Pushes the int answer as a Lua number.
		int o = obj.SendPlatformMsgInt(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendPlatformMsgString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		IosCrossPlatform obj = (IosCrossPlatform)LuaScriptMgr.GetNetObjectSelf(L, 1, "IosCrossPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Pushes the string answer as a Lua string; returning 1 makes it the call's value.
		string o = obj.SendPlatformMsgString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
