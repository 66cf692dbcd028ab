/*
 * Drives page moves between the main-load, login, hall, table and game page stacks, and tracks the
 * active level in currentlevel. The forward, back, hall-jump and login-jump methods each try to
 * take lockGoNext for up to 500 ms. They then check GoEnterNextFinish, so a move that starts while
 * another is still waiting for its panel is ignored. GamePagePanelCreateSuccess clears that flag
 * once the target level's panel reports it was built. Lua receives environment data at start-up
 * and decides on escape-key and user-state cases. A pause of 30 seconds or more at table or game
 * level sends the player back to the hall.
 */
using UnityEngine;
using System;
using com.garledor.net;

public class GamePageStackManager : MonoBehaviour
{

	/// <summary>
	/// Minimum number of seconds between accepted Escape or Home presses in OnAndroidEscape.
	/// </summary>
	private const float mEscapeLimitTime = 3f;
	private float mLastEscapeTime;
	/// <summary>
	/// When false, no table level is used: the hall moves straight to the game through
	/// PageInMainGameStackpage.
	/// </summary>
	public static bool gamePageHaveTableStack = true;

	private static GameObject obj;

	private static String CONTAINERNAME = "GamePageStackManager";
	/// <summary>
	/// Finds the container GameObject by its fixed name, or creates one, and caches it. Unity
	/// objects compare equal to null once destroyed, so a destroyed container is looked up or
	/// created again.
	/// </summary>
	public static GameObject Obj {
		get {
			if (GamePageStackManager.obj == null) {
				GamePageStackManager.obj = GameObject.Find (CONTAINERNAME);
				if (GamePageStackManager.obj == null) {
					GamePageStackManager.obj = new GameObject (CONTAINERNAME);
				}
			}    
			return GamePageStackManager.obj;
		}
	}

	private static GamePageStackManager instance;
	/// <summary>
	/// Gets this component from the container, adding it if absent. Every page move runs on this
	/// one shared instance.
	/// </summary>
	public static GamePageStackManager Instance {
		get {
			if (GamePageStackManager.instance == null) {
				instance = Obj.GetComponent<GamePageStackManager> ();
				if (GamePageStackManager.instance == null) {
					instance = Obj.AddComponent <GamePageStackManager> ();
				}
			}    
			return GamePageStackManager.instance;
		}
	}

	//当前所在页面层级
	private GamePageLevel currentlevel = GamePageLevel.LEVEL_NORMAL;

	/// <summary>
	/// Returns the level as its enum int, the same form passed to Lua in OnAndroidEscape.
	/// </summary>
	public int GetCurrentlevel(){
		return (int)currentlevel;
	}
	/// <summary>
	/// Zero-length array used only as the monitor object that serialises the page-move methods.
	/// </summary>
	private byte[] lockGoNext = new byte[0] ;
	//初始化客户端使用环境数据
	public void InitGameEnv(){
		// Sends environment data to Lua in a fixed order: the generic init, the platform UDID, the
		// replace version, then the platform name. Any player other than iOS or Android reports
		// itself as "ANDROID" and also enables the update function.
		LuaScriptMgr luaMgr = AppFacade.Instance.GetManager<LuaScriptMgr> ("LuaScriptMgr" );
		luaMgr.CallLuaFunction ("GamePageStackManager.OnInitGameEnv");
		string udid = CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformUDID();
		luaMgr.CallLuaFunction ("GamePtotocolEnvironment.InitGamePtotocolEnvironmentData",udid );
		int gameVersion = CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformGameReplaceVersion();
		luaMgr.CallLuaFunction ("GameSetting.SetVersion",gameVersion);
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			luaMgr.CallLuaFunction ("GameSetting.InitGameSettingEnvData","IOS");
		}else if (Application.platform == RuntimePlatform.Android){
			luaMgr.CallLuaFunction ("GameSetting.InitGameSettingEnvData","ANDROID");
		}else{
			luaMgr.CallLuaFunction ("GameSetting.InitGameSettingEnvData","ANDROID");
			luaMgr.CallLuaFunction ("GamePageStackManager.InitGameUpdateFunctionEnable");
		}
		luaMgr.CallLuaFunction ("GamePageStackManager.OnInitGameEnvRuntime",Application.unityVersion,false,false,true,false);

		bool isRuntimeAndroid = Application.platform == RuntimePlatform.Android;
		bool isRuntimeIOS = Application.platform == RuntimePlatform.IPhonePlayer;

		luaMgr.CallLuaFunction ("GamePageStackManager.OnInitGameRuntimePlatform",isRuntimeAndroid,isRuntimeIOS);
	}

	//设置页面层级栈
	public void PageStackManagerInitLoadStackLevel(){
		// Lets Lua set up its stack-level data; no C# state changes here.
		LuaScriptMgr luaMgr = AppFacade.Instance.GetManager<LuaScriptMgr> ("LuaScriptMgr" );
		luaMgr.CallLuaFunction ("GamePageStackManager.OnInitLoadStackLevel");

	}

	//页面主加载栈
	public void PageInMainLoadStackpage(){
		// Starts the main-load coroutine and sets the level, without taking the lock or touching
		// GoEnterNextFinish.
		MainLoadPageStack.Instance.InitBasePage ();
		currentlevel = GamePageLevel.LEVEL_MAINLOAD;

	}

	//跳转到登录页
	public void PageGotoLoginStackpage(){
		// Shows the login view before popping the main-load stack, which destroys that panel, its
		// bundle and its GameObject.
		LoginPageStack.Instance.ShowPageMainView ();
		MainLoadPageStack.Instance.PagePopLevelStack ();
		currentlevel = GamePageLevel.LEVEL_LOGIN;

	}
	
	//跳转大厅页
	public void PageGotoHallStackpage(){
		// If the lock is not taken within 500 ms the call does nothing. Only the table and game
		// levels lead to the hall; any other level clears the flag again so later moves are not
		// blocked.
		bool isLock = System.Threading.Monitor.TryEnter(lockGoNext, 500) ;
		if (isLock) {
			if(!GoEnterNextFinish){
				GoEnterNextFinish = true ;
				switch (currentlevel) {
				case GamePageLevel.LEVEL_TABLE:
					
					// The flag stays true here until GamePagePanelCreateSuccess receives
					// LEVEL_HALL.
					CommonPageStack.Instance.ShowPageWaitView();
					TablePageStack.Instance.PagePopLevelStack ();
					HallPageStack.Instance.InitBasePage();
					currentlevel = GamePageLevel.LEVEL_HALL;
					
					break;
				case GamePageLevel.LEVEL_GAME:
					
					CommonPageStack.Instance.ShowPageWaitView();
					// The game page is exited before its stack is popped.
					GamePageStack.Instance.ExitPage();
					GamePageStack.Instance.PagePopLevelStack ();

					HallPageStack.Instance.InitBasePage();
					currentlevel = GamePageLevel.LEVEL_HALL;

					break;
				default:
					GoEnterNextFinish = false;
					break;
				}
			}
			System.Threading.Monitor.Exit (lockGoNext) ;
		}

	}

	//跳转到登录页
	public void PagePopToLoginStackpage(){
		// Uses the same guard as the hall jump. Table, game and hall each pop their own stack and
		// build the login page; other levels leave the flag clear.
		bool isLock = System.Threading.Monitor.TryEnter(lockGoNext, 500) ;
		if (isLock) {
			if(!GoEnterNextFinish){
				GoEnterNextFinish = true ;
				switch (currentlevel) {
				case GamePageLevel.LEVEL_TABLE:
					
					CommonPageStack.Instance.ShowPageWaitView();
					TablePageStack.Instance.PagePopLevelStack ();
					LoginPageStack.Instance.InitBasePage();
					currentlevel = GamePageLevel.LEVEL_LOGIN;
					
					break;
				case GamePageLevel.LEVEL_GAME:
					
					CommonPageStack.Instance.ShowPageWaitView();
					GamePageStack.Instance.ExitPage();
					GamePageStack.Instance.PagePopLevelStack ();
					LoginPageStack.Instance.InitBasePage();
					currentlevel = GamePageLevel.LEVEL_LOGIN;
					
					break;
				case GamePageLevel.LEVEL_HALL:
					
					CommonPageStack.Instance.ShowPageWaitView();
					HallPageStack.Instance.PagePopLevelStack ();
					LoginPageStack.Instance.InitBasePage();
					currentlevel = GamePageLevel.LEVEL_LOGIN;
					
					break;
				default:
					GoEnterNextFinish = false;
					break;
				}
			}
			System.Threading.Monitor.Exit (lockGoNext) ;
		}
	}
	/// <summary>
	/// Pops the game, table and hall stacks whatever the current level is, then builds the login
	/// page. The flag is left set until the LEVEL_LOGIN panel callback arrives.
	/// </summary>
	public void PagePopToLoginStackForGameError() {

		bool isLock = System.Threading.Monitor.TryEnter(lockGoNext, 500) ;
		if (isLock) {
			if(!GoEnterNextFinish){
				GoEnterNextFinish = true ;

				GamePageStack.Instance.PagePopLevelStack ();
				TablePageStack.Instance.PagePopLevelStack ();
				HallPageStack.Instance.PagePopLevelStack ();
				LoginPageStack.Instance.InitBasePage ();
				currentlevel = GamePageLevel.LEVEL_LOGIN;
			}
			System.Threading.Monitor.Exit (lockGoNext) ;
		}
	}

	//初始化游戏时候页面层级栈
	public void PageStackManagerInitGameStack(){
		//设置一个过渡页

		CommonPageStack.Instance.InitBasePage ();

		// The login page is built 0.8 seconds after the transition page, queued onto the main
		// thread.
		Loom.QueueOnMainThread (() => {
			LoginPageStack.Instance.InitBasePage ();
		}, 0.8f);

	}

	//跳转到下一页
	private bool GoEnterNextFinish;
	/// <summary>
	/// Moves one level forward: NORMAL to MAINLOAD to LOGIN to HALL to TABLE, or from HALL straight
	/// to GAME when gamePageHaveTableStack is false. The first two steps clear the flag at once.
	/// The login and hall steps keep it set until the next panel reports that it was built.
	/// </summary>
	public void GoEnterNextGamePage(){
		bool isLock = System.Threading.Monitor.TryEnter(lockGoNext, 500) ;
		if (isLock) {
			if(!GoEnterNextFinish){
				GoEnterNextFinish = true ;
				switch (currentlevel) {
				case GamePageLevel.LEVEL_NORMAL:
					// The level becomes MAINLOAD immediately, but the login page is only built
					// three seconds later.
					MainLoadPageStack.Instance.InitBasePage ();
					Loom.QueueOnMainThread (() => {
						LoginPageStack.Instance.InitBasePage ();
					}, 3.0f);
					currentlevel = GamePageLevel.LEVEL_MAINLOAD;
					GoEnterNextFinish = false;
					break;
				case GamePageLevel.LEVEL_MAINLOAD:
					LoginPageStack.Instance.EnterPage();
					LoginPageStack.Instance.ShowPageMainView ();
					MainLoadPageStack.Instance.PagePopLevelStack ();
					currentlevel = GamePageLevel.LEVEL_LOGIN;
					GoEnterNextFinish = false;
					break;
				case GamePageLevel.LEVEL_LOGIN:
					// When the login stack reports that it is showing its own wait view, the
					// common wait view and the hall build are skipped. The level still advances to
					// HALL.
					bool isAgentViewShowing = LoginPageStack.Instance.OnExitPageUseSelfWait();
					if(!isAgentViewShowing){
						CommonPageStack.Instance.ShowPageWaitView();
						LoginPageStack.Instance.ExitPage();
						HallPageStack.Instance.InitBasePage();
					}
					currentlevel = GamePageLevel.LEVEL_HALL;
					break;
				case GamePageLevel.LEVEL_HALL:
					if(gamePageHaveTableStack){
						// Applies the same self-wait rule as the login step, here to the hall
						// stack.
						bool isAgentViewShowing2 = HallPageStack.Instance.OnExitPageUseSelfWait();
						if(!isAgentViewShowing2){
							
							CommonPageStack.Instance.ShowPageWaitView();
							HallPageStack.Instance.ExitPage();
							TablePageStack.Instance.InitBasePage();
						}
						currentlevel = GamePageLevel.LEVEL_TABLE;
					}else{
						// With no table level, this call decides whether the hall goes straight to
						// the game.
						PageInMainGameStackpage();
					}

					break;

				default:
					GoEnterNextFinish = false;
					break;
				}
			}
			System.Threading.Monitor.Exit (lockGoNext) ;
		}
	}

	public void PageInMainGameStackpage(){
		LogUtils.LogError ("PageInMainGameStackpage==========================================>");
		LuaScriptMgr luaMgr = AppFacade.Instance.GetManager<LuaScriptMgr> ("LuaScriptMgr" );

		// Enters the game when the current level is the one just before it: TABLE when tables are
		// in use, otherwise HALL.
		if((gamePageHaveTableStack && currentlevel == GamePageLevel.LEVEL_TABLE) 
			|| (!gamePageHaveTableStack && currentlevel == GamePageLevel.LEVEL_HALL)){
			CommonPageStack.Instance.ShowPageOnLoadingView();
			if (currentlevel == GamePageLevel.LEVEL_TABLE) {
				TablePageStack.Instance.ExitPage();
				GamePageStack.Instance.InitBasePage();
			}else if (currentlevel == GamePageLevel.LEVEL_HALL) {
				HallPageStack.Instance.ExitPage();
				GamePageStack.Instance.InitBasePage();
			}
			currentlevel = GamePageLevel.LEVEL_GAME;
		}else if (currentlevel == GamePageLevel.LEVEL_HALL) {
			// This path is reached at hall level when tables are in use. Lua returns the user
			// state as a double, and only the values 2 through 5 move straight to the game; for
			// example, a returned 3 passes.
			object[] res = luaMgr.CallLuaFunction ("GamePageStackManager.GetCurrentUserState");
			double userState = (double)res [0];
			if (userState == 2 || userState == 3 || userState == 4 || userState == 5) {
				CommonPageStack.Instance.ShowPageOnLoadingView();
				luaMgr.CallLuaFunction ("GamePageStackManager.LoadNextPageStackLua", 3);
				HallPageStack.Instance.ExitPage();
				GamePageStack.Instance.InitBasePage();
				currentlevel = GamePageLevel.LEVEL_GAME;
			}
		}
	}

	//跳转到上一页
	public void GoBackGamePage(){
		// Moves one level back: HALL to LOGIN, TABLE to HALL, GAME to TABLE; other levels only
		// clear the flag again. As with forward moves, the flag stays set until the target panel's
		// creation callback.
		bool isLock = System.Threading.Monitor.TryEnter(lockGoNext, 500) ;
		if (isLock) {
			if(!GoEnterNextFinish){
				GoEnterNextFinish = true ;
				switch (currentlevel) {
				case GamePageLevel.LEVEL_HALL:
					
					CommonPageStack.Instance.ShowPageWaitView();
					HallPageStack.Instance.PagePopLevelStack ();
					LoginPageStack.Instance.InitBasePage();
					currentlevel = GamePageLevel.LEVEL_LOGIN;
					
					break;
				case GamePageLevel.LEVEL_TABLE:
					
					CommonPageStack.Instance.ShowPageWaitView();
					TablePageStack.Instance.PagePopLevelStack ();
					HallPageStack.Instance.InitBasePage();
					currentlevel = GamePageLevel.LEVEL_HALL;
					
					break;
				case GamePageLevel.LEVEL_GAME:
					
					CommonPageStack.Instance.ShowPageWaitView();
					GamePageStack.Instance.ExitPage();
					GamePageStack.Instance.PagePopLevelStack ();
					TablePageStack.Instance.InitBasePage();
					
					currentlevel = GamePageLevel.LEVEL_TABLE;
					
					break;
					
				default:
					GoEnterNextFinish = false;
					break;
				}
			}
			System.Threading.Monitor.Exit (lockGoNext) ;
		}
	}

	//表示该Level的面板创建成功
	public void GamePagePanelCreateSuccess(GamePageLevel level){
		// Called once a level's panel has been built. It shows that page, hides the wait view and
		// clears GoEnterNextFinish, which allows page moves again. LOGIN is handled only if it is
		// still the current level; NORMAL and other levels change nothing.
		switch (level) {
		case GamePageLevel.LEVEL_NORMAL:
			
			break;
		case GamePageLevel.LEVEL_LOGIN:
			if(currentlevel == GamePageLevel.LEVEL_LOGIN){
				//显示登录相关页面
				LoginPageStack.Instance.ShowPageMainView();
				//隐藏等待网络视图
				CommonPageStack.Instance.HiddenPageWaitView();
				//结束下一页的过渡
				GoEnterNextFinish = false;
			}
			break;
		case GamePageLevel.LEVEL_MAINLOAD:
			GoEnterNextFinish = false;
			break;
		case GamePageLevel.LEVEL_HALL:
			HallPageStack.Instance.EnterPage();
			//显示大厅相关页面
			HallPageStack.Instance.ShowPageMainView();
			//隐藏等待网络视图
			CommonPageStack.Instance.HiddenPageWaitView();
			//结束下一页的过渡
			GoEnterNextFinish = false;
			break;
		case GamePageLevel.LEVEL_TABLE:
			TablePageStack.Instance.EnterPage();
			//显示棋牌室相关页面
			TablePageStack.Instance.ShowPageMainView();
			//隐藏等待网络视图
			CommonPageStack.Instance.HiddenPageWaitView();
			//结束下一页的过渡
			GoEnterNextFinish = false;
			
			break;
		case GamePageLevel.LEVEL_GAME:
			GamePageStack.Instance.EnterPage();
			//显示游戏相关页面
			GamePageStack.Instance.ShowPageMainView();
			//隐藏等待网络视图
			CommonPageStack.Instance.HiddenPageWaitView();
			//结束下一页的过渡
			GoEnterNextFinish = false;
			break;
		default:
			break;
		}
	}
	//计算断开连接时间
	DateTime pauseStatusInBackgroundTime = DateTime.Now;
	/// <summary>
	/// 应用暂停状态
	/// </summary>
	/// <param name="pauseStatus">If set to <c>true</c> pause status.</param>
	void OnApplicationPause (bool pauseStatus)
	{	
		Debug.Log ("OnApplicationPause   pauseStatus:" + pauseStatus);

		// The pause time is recorded, and the room heartbeat check stopped, only at table or game
		// level. At any other level the stored time keeps its earlier value.
		if (pauseStatus) {
			//设置程序进入后台暂停的时间
			if (currentlevel == GamePageLevel.LEVEL_TABLE || currentlevel == GamePageLevel.LEVEL_GAME) {
				pauseStatusInBackgroundTime = System.DateTime.Now;

				com.garledor.net.RoomProtocol.GetInstance ().turnOffCheckHeart ();
			
			}	

		} else {	
			DateTime nowDateTime = System.DateTime.Now;
			// For example, a 45-second pause gives 45000 ms, at least the 30000 ms limit, so a
			// table or game player is stood up through Lua and sent to the hall. After a 10-second
			// pause the heartbeat check is just switched back on.
			double milliseconds = nowDateTime.Subtract (pauseStatusInBackgroundTime).TotalMilliseconds;
			if (milliseconds >= 30000) {
				//超过最大离线时间的逻辑

				//判断如果是在游戏内
				if (currentlevel == GamePageLevel.LEVEL_TABLE || currentlevel == GamePageLevel.LEVEL_GAME) {
					LuaScriptMgr luaMgr = AppFacade.Instance.GetManager<LuaScriptMgr> ("LuaScriptMgr" );
					luaMgr.CallLuaFunction ("GamePageStackManager.OnApplicationPauseStandUP",3);
					//回到大厅页
					PageGotoHallStackpage ();
				}
			} else {
				//没有超过最大离线时间的逻辑
				if (currentlevel == GamePageLevel.LEVEL_TABLE || currentlevel == GamePageLevel.LEVEL_GAME) {
					com.garledor.net.RoomProtocol.GetInstance ().turnOnCheckHeartForOnApplicationPause ();

				}
			}

				
		}
	}


	void Update ()
	{
		// Polled every frame for the back key.
		OnAndroidEscape ();
	}
	//手机返回
	void OnAndroidEscape ()
	{
		// A press counts only when more than three seconds have passed since the last accepted
		// one; after a press at 10.0 s, the next counts after 13.0 s. Because mLastEscapeTime
		// starts at 0, presses in the first three seconds after start-up are ignored.
		if (Time.realtimeSinceStartup - mLastEscapeTime > mEscapeLimitTime) {
			if (Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Home)) {
				// The timestamp is set before the level checks, so even a press ignored at NORMAL
				// level starts a new three-second window.
				mLastEscapeTime = Time.realtimeSinceStartup;
				LuaScriptMgr luaMgr = AppFacade.Instance.GetManager<LuaScriptMgr> ("LuaScriptMgr" );

				if(currentlevel == GamePageLevel.LEVEL_NORMAL){
					return;
				}else if(currentlevel == GamePageLevel.LEVEL_LOGIN){
					string sourceVersion = CrossPlatformInterface.Instance.CrossPlatFormInstance.OnAchivePlatformSource();
					// One specific platform source string sends the login escape to the platform
					// layer; any other source lets Lua handle it.
					if(sourceVersion == "src@y_uc"){
						CrossPlatformInterface.Instance.CrossPlatFormInstance.OnUCAndroidEscape();
					}else{
						luaMgr.CallLuaFunction("GamePageStackManager.OnAndroidEscape",(int)GamePageLevel.LEVEL_LOGIN);
					}
				}else if(currentlevel == GamePageLevel.LEVEL_GAME){
					luaMgr.CallLuaFunction("GamePageStackManager.OnAndroidEscape",(int)GamePageLevel.LEVEL_GAME);
				}else{
					// Hall and table levels step back a page. Main-load also lands here, where
					// GoBackGamePage only clears the flag.
					GoBackGamePage();
				}
					
			}	

		}
		
	}

}
