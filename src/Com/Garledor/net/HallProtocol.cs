/*
 * Bridges the hall (lobby) connection between Lua scripts and GameCenter's socket layer. Lua calls
 * in to connect, log in and send byte buffers, and these are passed to GameCenter. GameCenter
 * calls back on connect, drop, timeout and received messages, and those calls are forwarded to
 * functions in the Lua table LuaHallProtocol. Token login takes two steps:
 * registerOrLoginWithtByTokenID stores the login payload and sets cyPlatformMode. The payload is
 * then sent at once if a live connection exists, or from hallConnectSuccess once a new connection
 * succeeds. isHallConnected follows the socket state reported by those callbacks.
 */
using System;
using LuaInterface;
using Com.Garledor.Lib.Game;
using UnityEngine;
using Com.Garledor.Lib.Game.Setting;
using com.garledor.net;

namespace com.garledor.net
{
	/// <summary>
	/// 大厅协议
	/// </summary>
	public class HallProtocol
	{
		private LuaScriptMgr uluacriptMgr;
		private HallConnectAction connectAction;
		/// <summary>
		/// Once registerOrLoginWithtByTokenID sets this, every later successful connect resends the
		/// stored login payload; nothing in this class clears it.
		/// </summary>
		protected bool cyPlatformMode;
		protected string tokenID;

		/// <summary>
		/// Set true on connect success and false on timeout or drop. CloseHallConnect leaves it
		/// unchanged, so connectForAction also checks GameCenter's socket.
		/// </summary>
		protected bool isHallConnected;

		private bool isLoginHallSuccess;

		private static HallProtocol instance;

		/// <summary>
		/// Looked up once in the constructor and reused for every received hall message.
		/// </summary>
		private LuaFunction OnDidReceiveMessage;

		public bool IsLoginHallSuccess {
			get { return isLoginHallSuccess; }
		}

		/// <summary>
		/// The LuaScriptMgr must be registered with AppFacade, and the script defining
		/// LuaHallProtocol should be loaded before the first GetInstance call, because the function
		/// handle is fetched only here.
		/// </summary>
		private HallProtocol() {	
			uluacriptMgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
			OnDidReceiveMessage = uluacriptMgr.GetLuaFunction("LuaHallProtocol.OnDidReceiveMessage");
		}
		
		/// <summary>
		/// Lazy singleton with no locking; the first call creates the instance.
		/// </summary>
		public static HallProtocol GetInstance()
		{
			if (instance == null) {
				instance = new HallProtocol();		
			}
			return instance;
		}

		/// <summary>
		/// 连接消息服务器
		/// </summary>
		public void connectHallServer()
		{
			// GameSetting chooses which server to try; when it returns null, no connection is
			// attempted.
			ServerInfo serverInfo = GameSetting.GetInstance().GetNextConnectServerInfo();
			LogUtils.Log("HallProtocol----------connectHallServer-----");

			if (null != serverInfo)
			{
				Debug.Log("HallProtocol----------connectHallServer-----" + serverInfo.host);
				GameCenter.GetInstance().connectHallServer(serverInfo);
			}
		}

		/// <summary>
		/// 大厅发送连接成功
		/// </summary>
		public void hallConnectSuccess(){
			LogUtils.Log("hallConnectSuccess------------ ");
			isHallConnected = true;
			// In token-login mode, a fresh connection immediately sends the stored login payload.
			if (this.cyPlatformMode) {
				this.sendRegisterFastByTokenID();
			}
		}

		/// <summary>
		/// 关闭大厅连接
		/// </summary>
		public void CloseHallConnect()
		{
			GameCenter.GetInstance().CloseHallConnect();
		}

		/// <summary>
		/// Java回调游戏服务器连接超时事件
		/// </summary>
		public void OnSocketConnectTimout () {
			LogUtils.Log("hallConnect Timout");
			isHallConnected = false;
			this.uluacriptMgr.CallLuaFunction("LuaHallProtocol.OnSocketConnectTimout");
		}

		/*      C#  --  LUA  方法调用  开始    */
		/// <summary>
		/// Java回调大厅已掉线
		/// </summary>
		public void hallDidLoseConnect () {
			LogUtils.Log("hallConnectFail" );
			isHallConnected = false;
			this.uluacriptMgr.CallLuaFunction("LuaHallProtocol.OnHallDidLoseConnect");
		}		
		
		/// <summary>
		/// 主动发送一个buffer到大厅
		/// </summary>
		public void sendMessageToHall (int nMainCmdID, int nSubCmdID, LuaStringBuffer buffer)
		{
			// A null buffer sends an empty body with the same command ids rather than skipping the
			// send.
			if (null != buffer)
			{
				byte[] byteBuffer = buffer.buffer;
				GameCenter.GetInstance().sendMessageToHall(nMainCmdID, nSubCmdID, byteBuffer);
			}
			else
			{
				GameCenter.GetInstance().sendMessageToHall(nMainCmdID, nSubCmdID, new byte[0]);
			}
		}

		public void sendMessageToHall(int cmdSendPrototolID, LuaStringBuffer buffer)
		{
			if (null != buffer)
			{
				GameCenter.GetInstance().sendMessageToHall(cmdSendPrototolID, buffer.buffer);
			}
			else
			{
				GameCenter.GetInstance().sendMessageToHall(cmdSendPrototolID, new byte[0]);
			}
		}

		/// <summary>
		/// 收到消息的通知(用于通知LUA层, 如果通知LUA层有结果, 则返回true/*返回值比较:reManager.PCall(3,1)*/ , 否则返回false/*返回值比较:reManager.PCall(2,1)*/ 这里为了以后方便栈的管理)
		/// </summary>
		/// <returns><c>true</c>, if received message was radioed, <c>false</c> otherwise.</returns>
		/// <param name="mainCmd">Main cmd.</param>
		/// <param name="subCmd">Sub cmd.</param>
		/// <param name="buffer">Buffer.</param>
		public bool didReceiveMessage(int mainCmd, int subCmd, byte[] byteBuffer, int len) {
			
			LogUtils.Log("HallProtocol didReceiveMessage,  mainCmd="+mainCmd+"   subCmd="+subCmd+"  byteBuffer:"+len);

			// The Lua work is queued to the main thread so the Lua stack is only touched there;
			// the method returns true before the Lua handler has run.
			Loom.QueueOnMainThread(()=> {
				
				IntPtr L = uluacriptMgr.lua.L;

				int Off = OnDidReceiveMessage.BeginPCall();

				LuaDLL.lua_pushnumber(L, mainCmd);
				LuaDLL.lua_pushnumber(L, subCmd);
				// The Lua string is built from the full array length; len is used only in the log
				// line above.
				LuaDLL.lua_pushlstring(L, byteBuffer, byteBuffer.Length);

				// Three arguments were pushed; EndPCall is reached only when the protected call
				// succeeds.
				if (OnDidReceiveMessage.PCall(Off, 3))
				{
					OnDidReceiveMessage.EndPCall(Off);
				}
			});
			return true;
		}

		/// <summary>
		/// Variant for three-part command ids: pushes the high, middle and low ids, then the body,
		/// for four Lua arguments in all.
		/// </summary>
		public bool didReceiveMessage(uint Cmd_H, uint Cmd_M, uint Cmd_L, byte[] byteBuffer, int len) {
			Loom.QueueOnMainThread(()=> {
				
				IntPtr L = uluacriptMgr.lua.L;

				int Off = OnDidReceiveMessage.BeginPCall();

				LuaDLL.lua_pushnumber(L, Cmd_H);
				LuaDLL.lua_pushnumber(L, Cmd_M);
				LuaDLL.lua_pushnumber(L, Cmd_L);
				LuaDLL.lua_pushlstring(L, byteBuffer, byteBuffer.Length);

				if (OnDidReceiveMessage.PCall(Off, 4))
				{
					OnDidReceiveMessage.EndPCall(Off);
				}
			});

			return true;
        }

		/*      C#  --  LUA  方法调用  结束    */

		/// <summary>
		/// 发送大厅登录
		/// </summary>
		/// <param name="account">Account.</param>
		/// <param name="nickname">Nickname.</param>
		public void sendRegisterLoginByTokenIDAccount(short tokenSource, string tokenID, string nickname)
		{
		}


		/// <summary>
		/// 发送大厅登录
		/// </summary>
		/// <param name="account">Account.</param>
		/// <param name="nickname">Nickname.</param>
		private void sendRegisterFastByTokenID()
		{			
			// The message body is the logonData stored by registerOrLoginWithtByTokenID.
			sendRegisterFastTokenIDAccounts("aaa","bbb");
		}


		/// <summary>
		/// 发送大厅登录
		/// </summary>
		/// <param name="account">Account.</param>
		/// <param name="nickname">Nickname.</param>
		private void sendRegisterFastTokenIDAccounts(string tokenID, string nickname)
		{
			// logonData is assigned just before cyPlatformMode is first set, so the
			// connect-success path finds it assigned. It is sent with protocol id 256.
			byte[] byteBuffer = this.logonData.buffer;
			LogUtils.Log("sendRegisterFastTokenIDAccounts content=" + this.logonData.ToString());
			GameCenter.GetInstance().sendMessageToHall (256,byteBuffer);
		}

		/// <summary>
		/// Returns true only when the hall already counts as usable. If isHallConnected is false,
		/// it starts a connection and returns the flag as it stands after that call. If the flag is
		/// stale because GameCenter's socket is gone and not connecting, it reconnects and returns
		/// false, and the login then goes out from hallConnectSuccess.
		/// </summary>
		private bool connectForAction ()
		{
			if (!this.isHallConnected)
			{
				this.connectHallServer();
			}
			else if (!GameCenter.GetInstance().HallConnectionIsAaliable())
			{
				this.connectHallServer();
				return false;
			}

			return this.isHallConnected;
		}


		private LuaStringBuffer logonData;
		/// <summary>
		/// 使用FastToken登陆(使用同一台设备)
		/// </summary>
		public void registerOrLoginWithtByTokenID (LuaStringBuffer data)
		{
			// Dropping the current socket first makes connectForAction start a new connection, so
			// the login is sent from hallConnectSuccess once that connection succeeds.
			CloseHallConnect();


			LogUtils.Log("registerOrLoginWithtByTokenID" + data);
			this.logonData = data;
			LogUtils.Log("registerOrLoginWithtByTokenID");
			this.cyPlatformMode = true;
			bool connectstatus=this.connectForAction();
			if(!connectstatus)
			{
				return;
			}
			this.sendRegisterFastByTokenID();
		}

		public void TestCallFromLuaMethod(int file)
		{
		}
	}
}
