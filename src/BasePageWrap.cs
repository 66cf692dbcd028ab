/*
 * Binds a page object's methods to Lua as a global library named "BasePage", so scripts can drive
 * a page created on the C# side. Register must run on a Lua state before scripts can call anything
 * here. Each wrapper follows the same path: check the argument count, read the page from stack
 * slot 1 (the self of a colon call), read any string arguments from the following slots, call the
 * matching BasePage method, then push its result. Every wrapper returns how many values it pushed
 * for Lua to receive. The "New" entry always raises a Lua error, so scripts get pages only from
 * C#.
 */
using LuaInterface;

public class BasePageWrap
{
	public static void Register(System.IntPtr L)
	{
		// Each Lua name maps to the callback below. "__eq" becomes the metamethod behind ==
		// between two wrapped pages.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetPageMainAssetBundle", GetPageMainAssetBundle),
			new LuaMethod("InitBasePage", InitBasePage),
			new LuaMethod("CreateDynamicPageStackPanel", CreateDynamicPageStackPanel),
			new LuaMethod("CallLuaCreateOtherCameraPanel", CallLuaCreateOtherCameraPanel),
			new LuaMethod("OnDestoryPageResource", OnDestoryPageResource),
			new LuaMethod("OnDestoryPagePanles", OnDestoryPagePanles),
			new LuaMethod("PagePopLevelStack", PagePopLevelStack),
			new LuaMethod("GetCurrentPageLevel", GetCurrentPageLevel),
			new LuaMethod("ShowPageMainView", ShowPageMainView),
			new LuaMethod("OnExitPageUseSelfWait", OnExitPageUseSelfWait),
			new LuaMethod("OnGameLoadOtherCameScene", OnGameLoadOtherCameScene),
			new LuaMethod("ShowPageWaitView", ShowPageWaitView),
			new LuaMethod("ShowPageOnLoadingView", ShowPageOnLoadingView),
			new LuaMethod("ShowPageOnLoadingProgress", ShowPageOnLoadingProgress),
			new LuaMethod("HiddenPageWaitView", HiddenPageWaitView),
			new LuaMethod("EnterPage", EnterPage),
			new LuaMethod("ExitPage", ExitPage),
			new LuaMethod("New", _CreateBasePage),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Parent is exposed with a getter and a null setter, so scripts can read it but have no
		// setter to assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Parent", get_Parent, null),

		};

		// Passing BaseLua as the base type registers this library as derived from it; BasePage is
		// the type scripts' objects are matched against.
		LuaScriptMgr.RegisterLib(L, "BasePage", typeof(BasePage), regs, fields, typeof(BaseLua));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBasePage(System.IntPtr L)
	{
		// Raising here instead of constructing keeps scripts from creating pages; the return of 0
		// only satisfies the callback signature.
		LuaDLL.luaL_error(L, "BasePage class does not have a constructor function");
		return 0;
	}
	/// <summary>
	/// Cached once and pushed as is by GetClassType.
	/// </summary>
	static System.Type classType = typeof(BasePage);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Parent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BasePage obj = (BasePage)o;

		// A null result covers both a nil self and a value that is not a live page. The error text
		// tells them apart: a plain table gets "unknown member", anything else gets "index on a
		// nil value".
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Parent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Parent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Parent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPageMainAssetBundle(System.IntPtr L)
	{
		// Two arguments: the page and one string, as in page:GetPageMainAssetBundle(name). Slot 1
		// is the page and slot 2 the string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Whatever bundle the page returns, including null, is pushed as the single result.
		UnityEngine.AssetBundle o = obj.GetPageMainAssetBundle(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitBasePage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.InitBasePage();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateDynamicPageStackPanel(System.IntPtr L)
	{
		// Three arguments: the page plus two strings. Slots 2 and 3 are passed to the page in that
		// order, so swapping them in a script swaps the page's arguments.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.CreateDynamicPageStackPanel(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallLuaCreateOtherCameraPanel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.CallLuaCreateOtherCameraPanel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestoryPageResource(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.OnDestoryPageResource();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestoryPagePanles(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.OnDestoryPagePanles();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PagePopLevelStack(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.PagePopLevelStack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentPageLevel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		// The page level is pushed as this call's only return value.
		GamePageLevel o = obj.GetCurrentPageLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPageMainView(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.ShowPageMainView();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnExitPageUseSelfWait(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		// The page's boolean answer is pushed so the script can branch on it.
		System.Boolean o = obj.OnExitPageUseSelfWait();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameLoadOtherCameScene(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		// As with OnExitPageUseSelfWait, the boolean is the single value returned to Lua.
		System.Boolean o = obj.OnGameLoadOtherCameScene();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPageWaitView(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.ShowPageWaitView();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPageOnLoadingView(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.ShowPageOnLoadingView();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPageOnLoadingProgress(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		// Only the page is passed; nothing is read from the script for this call and nothing is
		// returned.
		obj.ShowPageOnLoadingProgress();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HiddenPageWaitView(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.HiddenPageWaitView();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnterPage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.EnterPage();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ExitPage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BasePage obj = (BasePage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BasePage");
		obj.ExitPage();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through "as". Two such values
		// therefore compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == is used, so a destroyed page compares equal to null rather than
		// only by reference.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
