/*
 * Manages the room (game server) connection on top of GameCenter, forwarding received messages to
 * the Lua table LuaRoomProtocol and keeping the link alive. ConnectToRoom remembers the host and
 * port, and RoomConnectSuccess arms a reconnect flag and a heartbeat timer. A drop, a timeout, or
 * a heartbeat gap of 20 seconds or more all lead to reconnect. reconnect retries the remembered
 * address a limited number of times while the player is on the table or game page, and closes the
 * room otherwise. GameCenter refreshes lastHeartTime on every room message, and CloseRoomConnect
 * clears the reconnect flag so later socket callbacks start no retries.
 */
using System;
using com.garledor.net;
using Com.Garledor.Lib.Game;
using LuaInterface;
using UnityEngine;

namespace com.garledor.net
{
	public class RoomProtocol
	{
		private string _lastIp;
		private int _lastPort;
		private bool sitting;

		/// <summary>
		/// Armed on a successful connect and cleared by CloseRoomConnect or when retries run out;
		/// drop and timeout callbacks reconnect only while it is set.
		/// </summary>
		private bool needReconnect;
		/// <summary>
		/// Keeps attempts from overlapping. It is set when an attempt is queued and cleared by
		/// connect success, timeout or drop.
		/// </summary>
		private bool isReconnecting;
		private int reconnectCount;
		/// <summary>
		/// reconnect allows attempts while reconnectCount &lt;= 6, so seven attempts (counts 0 to
		/// 6) happen before it gives up.
		/// </summary>
		private int reConnectTimeCount = 6;

		private LuaScriptMgr uluacriptMgr;
		
		private static RoomProtocol instance;

		private LuaFunction OnDidReceiveMessage;

		private RoomProtocol() {
			uluacriptMgr = AppFacade.Instance.GetManager<LuaScriptMgr>("LuaScriptMgr");
			OnDidReceiveMessage = uluacriptMgr.GetLuaFunction("LuaRoomProtocol.OnDidReceiveMessage");
		}
		
		public static RoomProtocol GetInstance()
		{
			if (instance == null) {
				instance = new RoomProtocol();		
			}
			return instance;
		}


		/// <summary>
		/// Closes the socket and disposes the timer but, unlike CloseRoomConnect, leaves
		/// needReconnect as it is.
		/// </summary>
		public void DestoryInstanceResource() 
		{
			GameCenter.GetInstance().ClosecRoomConnect();
			if (null != heartTimer)
			{
				heartTimer.Close();
				heartTimer = null;
			}
		}

		public void CloseRoomConnect()
		{
			needReconnect = false;
			GameCenter.GetInstance().ClosecRoomConnect();
			turnOffCheckHeart();
			if (null != heartTimer)
			{
				heartTimer.Stop();
				heartTimer.Close();
				heartTimer = null;
			}
		}
		/// <summary>
		/// connect room server
		/// </summary>
		public void ConnectToRoom(string host, int port)
		{		
			// Pausing the heartbeat keeps the 20-second check from firing reconnect while the new
			// connection is made. Closing first nulls roomConnection, so connectRoomServer builds
			// a new socket.
			turnOffCheckHeart();
			GameCenter.GetInstance().ClosecRoomConnect();
			this._lastIp = host;
			// Remembered so reconnect can dial the same address.
			this._lastPort = port;
			GameCenter.GetInstance ().connectRoomServer (host, port);
		}

		public void RoomConnectSuccess(){

			// Resets retry state so a later drop starts a fresh series of attempts.
			isReconnecting = false;
			needReconnect = true;
			reconnectCount = 0;
			uluacriptMgr.CallLuaFunction("LuaRoomProtocol.RoomConnectSuccess");
			
			turnOnCheckHeart();

			// Network detection touches a Unity component, so it runs on the main thread.
			Loom.QueueOnMainThread(()=> 
			{
				var networkDetector = ioo.gameManager.GetComponent<NetworkDetecting>();
				networkDetector.Detecte(this._lastIp);
			});
		}
		

		public void OnRoomSocketConnectTimout(){
			isReconnecting = false;
			uluacriptMgr.CallLuaFunction("LuaRoomProtocol.OnRoomSocketConnectTimout");
			
			// With reconnect armed, the retry is queued to the main thread; otherwise the
			// heartbeat is stopped so it cannot start one.
			if (needReconnect)
			{
				Loom.QueueOnMainThread(() =>
				{
					this.reconnect();
				});
			}
			else
			{
				this.turnOffCheckHeart();
			}
		}
		
		public void RoomDidLoseConnect () {
			isReconnecting = false;
			if (needReconnect) {
				Loom.QueueOnMainThread(()=>
				{
					reconnect();
				});
			}else {
				this.turnOffCheckHeart();
			}
		}

		private System.Timers.Timer heartTimer;
		/// <summary>
		/// 检查心跳时间
		/// </summary>
		private DateTime lastHeartTime;
		private void turnOnCheckHeart()
		{
			if(heartTimer == null)
			{
				// Ticks every 10000 ms on a thread-pool thread and keeps repeating; the handler
				// moves reconnect onto the main thread.
				heartTimer = new System.Timers.Timer(10000);
				//到达时间的时候执行事件；   
				heartTimer.Elapsed  += new System.Timers.ElapsedEventHandler(RecvLastDataOverTwenty);
				//设置是执行一次（false）还是一直执行(true)；    
				heartTimer.AutoReset = true;   
				//是否执行System.Timers.Timer.Elapsed事件；    
				heartTimer.Enabled = true;  
			}else
			{
				// Reuses the existing timer after turnOffCheckHeart stopped it.
				heartTimer.Start();
			}
		
			
			// Starts the heartbeat window from now, so the first check can trip no earlier than 20
			// seconds later.
			lastHeartTime = DateTime.Now;
        }

		public void turnOffCheckHeart() {
			UnityEngine.Debug.Log("turnOffCheckHeart");
			if(heartTimer!=null)
			{
				heartTimer.Stop();
			}
		}

		/// <summary>
		/// Restarts the timer without resetting lastHeartTime. For example, after a 30-second pause
		/// the next tick sees a gap of at least 20000 ms and reconnects.
		/// </summary>
		public void turnOnCheckHeartForOnApplicationPause()
		{
			if(heartTimer!=null)
			{
				heartTimer.Start();
			}
		}
		
		/// <summary>
		/// Example: with the last data at 0 s, the tick at 10 s sees 10000 ms and does nothing, and
		/// the tick at 20 s sees 20000 ms and queues reconnect. Every later tick past the limit
		/// queues another reconnect, which isReconnecting and the retry count hold back.
		/// </summary>
		public void RecvLastDataOverTwenty(object source, System.Timers.ElapsedEventArgs e)
		{
			DateTime now = DateTime.Now;
			double _timeSpan = now.Subtract(lastHeartTime).TotalMilliseconds;
			
			if (_timeSpan >= 20000) 
			{
				Loom.QueueOnMainThread(() => {
					this.reconnect();
				});
			}
		}

		
		/// <summary>
		/// GameCenter calls this for every room message and for each heartbeat report from the room
		/// socket.
		/// </summary>
		public void RecvLastHeartDate () {
			lastHeartTime = System.DateTime.Now;
		}

		private void reconnect()
		{
			// Retries happen only on the table or game page. On any other page the room connection
			// is closed instead, which also disarms reconnect.
			if (GamePageStackManager.Instance.GetCurrentlevel() == (int)GamePageLevel.LEVEL_TABLE || GamePageStackManager.Instance.GetCurrentlevel() == (int)GamePageLevel.LEVEL_GAME)
			{
				if (!needReconnect) {
					return;
				}
				if (isReconnecting) {
					return;
				}
				// Example: a reconnectCount of 0 through 6 queues an attempt and increments the
				// count; at 7, reconnect is disarmed and the network error tip is shown.
				if (reconnectCount <= reConnectTimeCount) {
					isReconnecting = true;
					// Without a remembered host and a positive port nothing is queued, but the
					// attempt is still counted.
					if (_lastIp != null && _lastIp.Length > 0  && _lastPort > 0) {
						Loom.QueueOnMainThread(()=>
						{
							this.uluacriptMgr.CallLuaFunction("CommonPageStack.OnShowPageCommonTipView","正在努力重新连接网络中...");
							GameCenter.GetInstance().ClosecRoomConnect();
						});
						// The connect is queued with a 0.4 delay so the tip and the close of the
						// old socket run first; connectRoomServer then creates a new socket
						// because roomConnection is null.
						Loom.QueueOnMainThread(()=>
						{
							GameCenter.GetInstance().connectRoomServer(_lastIp, _lastPort);
						},0.4f);
					}
					reconnectCount++;
				}else {
					needReconnect = false;
					Loom.QueueOnMainThread(()=>
					{
						this.uluacriptMgr.CallLuaFunction("CommonPageStack.OnShowPageCommonTipView", "网络异常 请检查网络设置");
						GameCenter.GetInstance().ClosecRoomConnect();
					});
				}	
			}else
			{
				Loom.QueueOnMainThread(()=>
				{
					this.CloseRoomConnect();
				});
			}
		}
		/// <summary>
		/// Starts a fresh series of up to seven attempts unless one is already in progress;
		/// reconnect's page check still applies.
		/// </summary>
		public void ForceReconnect(){
			if (isReconnecting) {
				return;
			}
			this.needReconnect = true;
			this.reconnectCount = 0;
			this.reconnect ();
		}
		/// <summary>
		/// 收到消息的通知(用于通知LUA层, 如果通知LUA层有结果, 则返回true/*返回值比较:reManager.PCall(3,1)*/ , 否则返回false/*返回值比较:reManager.PCall(2,1)*/ 这里为了以后方便栈的管理)
		/// </summary>
		public bool DidReceiveMessage(int mainCmd, int subCmd, byte[] byteBuffer, int len){
			// Uses the same main-thread Lua dispatch as the hall, here to
			// LuaRoomProtocol.OnDidReceiveMessage, and returns true without waiting.
			Loom.QueueOnMainThread(()=> {
                IntPtr L = uluacriptMgr.lua.L;

				int Off = OnDidReceiveMessage.BeginPCall();

				LuaDLL.lua_pushnumber(L, mainCmd);
				LuaDLL.lua_pushnumber(L, subCmd);
				LuaDLL.lua_pushlstring(L, byteBuffer, byteBuffer.Length);

				if (OnDidReceiveMessage.PCall(Off, 3))
				{
					OnDidReceiveMessage.EndPCall(Off);
				}
			});
			return true;
		}

		/// <summary>
		/// Three-part command id variant, passing four arguments to Lua.
		/// </summary>
		public bool DidReceiveMessage(uint Cmd_H, uint Cmd_M, uint Cmd_L, byte[] byteBuffer, int len)
		{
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

		/// <summary>
		/// 主动发送一个buffer到连接游戏服务器 SubCMD
		/// </summary>
		public void sendMessageToRoom (int cmdSendPrototolID, LuaStringBuffer buffer)
		{
			
			// A null buffer still sends the command, with an empty body and length 0.
			if (null != buffer)
			{
				byte[] byteBuffer = buffer.buffer;
				GameCenter.GetInstance().sendMessageToRoom(cmdSendPrototolID, byteBuffer, byteBuffer.Length);
				
			}else
			{
				GameCenter.GetInstance ().sendMessageToRoom (cmdSendPrototolID, new byte[0], 0);
			}
		}
	}
}
