/*
 * Owns the hall and room sockets and is the listener both report to. Each socket event is routed
 * by comparing the reporting socket with the current hallConnection or roomConnection reference,
 * then calling the matching protocol singleton. A socket that has been replaced or cleared matches
 * neither field, so its events are dropped. Disconnect and timeout callbacks notify the protocol
 * first and then null the field, so the next connect builds a fresh socket. Room messages also
 * refresh RoomProtocol's heartbeat time.
 */
using System;
using LuaInterface;
using com.garledor.net;
using UnityEngine;
using Com.Garledor.Lib.Game;
using ICSharpCode.SharpZipLib.GZip;

public class GameCenter:ISocketLisitner {
	private NetSocket hallConnection;
	private NetSocket roomConnection;
	private string lastIp;
	private int lastPort;

	
	private static GameCenter instance;
	private GameCenter ()
	{
	}
	
	public static GameCenter GetInstance()
	{
		if (instance == null) {
				instance = new GameCenter();		
		}
		return instance;
	}
	

	/// <summary>
	/// 大厅连接是否可用
	/// </summary>
	/// <returns>The connection is aaliable.</returns>
	public bool HallConnectionIsAaliable()
	{
		if(hallConnection != null && hallConnection.SocketConnected())
		{
			return true;
		}
		if(hallConnection != null && hallConnection.isConnecting)
		{
			return true;
		}
		return false;
	}

	public void connectHallServer(ServerInfo info)
	{
		// A connected or connecting hall socket is kept; only a dead one is replaced.
		if(hallConnection != null && hallConnection.SocketConnected())
		{
			return;
		}
		if(hallConnection != null && hallConnection.isConnecting)
		{
			return;
		}

		if (hallConnection != null)
		{
			hallConnection.UnRegiester();
			Debug.Log("GameCenter--------connectHallServer--------");
			hallConnection.Closed();
		}

		// Registering before startConnect means the connect result is reported here, and the new
		// reference is what later callbacks are matched against.
		hallConnection = new NetSocket (info, 0);	
		hallConnection.Regiester (this);

		hallConnection.startConnect ();
	}

	//连接游戏服务器   
	public void connectRoomServer(string connectIP, int connectPort)
	{	
		LogUtils.Log("GameCenter--------connectRoomServer--------" + connectIP + "    " + connectPort);
		if(roomConnection != null && roomConnection.SocketConnected())
		{
			return;
		}
	    // A room socket that is still connecting is closed and replaced, unlike the hall socket,
	    // which is kept while connecting.
	    if (roomConnection != null && !roomConnection.SocketConnected())
		{
			roomConnection.Closed();
			roomConnection.UnRegiester();  
	    }     
		roomConnection = new NetSocket (new ServerInfo(connectIP, connectPort, false), 65536);
		roomConnection.Regiester (this);
		roomConnection.isRoomNetSocket = true;
		roomConnection.startConnect ();
	}

	//断开游戏服务器
	public void ClosecRoomConnect ()
	{
		// The socket is closed but not unregistered; with the field null, its later callbacks
		// match no connection and are ignored.
		if (roomConnection != null)
		{
			Debug.Log("GameCenter--------ClosecRoomConnect--------");
			roomConnection.Closed();
			roomConnection = null ;
		}
	}
	
	public void CloseHallConnect ()
	{
		if (hallConnection != null)
		{
			hallConnection.Closed();
		 	hallConnection = null ;
		}
		
	}

	/// <summary>
	/// 发送消息给大厅
	/// </summary>
	/// <param name="buffer">Buffer.</param>
	public void sendMessageToHall (int nMainCmdID, int nSubCmdID, byte[] byteBuffer)
	{
		// Messages sent while disconnected are dropped and a hall reconnect is started instead.
		// Command ids are cast to ushort, so values above 65535 wrap; for example, 65537 becomes
		// 1.
		if(hallConnection != null && hallConnection.SocketConnected())
		{
			hallConnection.SendMessage((ushort)nMainCmdID, (ushort)nSubCmdID, byteBuffer, byteBuffer.Length);

		}else
		{
			HallProtocol.GetInstance().connectHallServer();
		}
		
	}

	public void sendMessageToHall (int cmdSendPrototolID, byte[] byteBuffer)
	{
		if(hallConnection != null && hallConnection.SocketConnected())
		{
			hallConnection.SendMessage(cmdSendPrototolID, byteBuffer, byteBuffer.Length);
		}else
		{
			HallProtocol.GetInstance().connectHallServer();
		}
		
	}

	/// <summary>
	/// 发送消息给游戏服务器
	/// </summary>
	/// <param name="buffer">Buffer.</param>
	public void sendMessageToRoom (int cmdSendPrototolID, byte[] byteBuffer, int length)
	{
		// Checks only that a socket object exists, not that it is connected.
		if(roomConnection != null)
		{
			roomConnection.SendMessage(cmdSendPrototolID, byteBuffer, length);
		}
	}

	/// <summary>
	/// 连接成功
	/// </summary>
	/// <param name="socket">Socket.</param>
	public void OnSocketConnectSuccess(NetSocket socket){
		if(socket == hallConnection)
		{
			HallProtocol.GetInstance().hallConnectSuccess();
			
		}else if(socket == roomConnection)
		{
			RoomProtocol.GetInstance ().RoomConnectSuccess ();
		}
	}
	
	/// <summary>
	/// 连接断开 
	/// </summary>
	/// <param name="socket">Socket.</param>
	public void OnSocketDisConnect(NetSocket socket)
	{
		if(socket == hallConnection)
		{					
			// The protocol is told before the field is cleared. RoomProtocol queues its reconnect
			// to the main thread, so by the time it runs roomConnection is null and a new socket
			// is made.
			HallProtocol.GetInstance().hallDidLoseConnect();
			hallConnection = null;
		}else if(socket == roomConnection)
		{
			RoomProtocol.GetInstance().RoomDidLoseConnect();
			roomConnection = null;
		}
	}

	/// <summary>
	/// 连接超时
	/// </summary>
	/// <param name="socket">Socket.</param>
	public void OnSocketConnectTimout(NetSocket socket)
	{
		if(socket == hallConnection)
		{
			HallProtocol.GetInstance().OnSocketConnectTimout();
			hallConnection = null;
		}else if(socket == roomConnection)
		{
			RoomProtocol.GetInstance().OnRoomSocketConnectTimout();
			roomConnection = null;
		}
	}
	
	/// <summary>
	/// 接收到消息
	/// </summary>
	/// <param name="socket">Socket.</param>
	/// <param name="buffer">Buffer.</param>
	public bool didReceiveMessage(NetSocket socket,int mainCmd, int subCmd, byte[] byteBuffer, int len)
	{
		if(socket == hallConnection)
		{		
			HallProtocol.GetInstance().didReceiveMessage(mainCmd, subCmd, byteBuffer, len);
		}
		else if(socket == roomConnection)
		{
			RoomProtocol.GetInstance().DidReceiveMessage(mainCmd, subCmd, byteBuffer,len);
		}

		// Any room message, whatever its command, counts as a heartbeat for the 20-second check.
		if(socket == roomConnection)
		{
			RoomProtocol.GetInstance().RecvLastHeartDate();
		}
		return true;
	}
	
	public bool didReceiveMessage(NetSocket socket, uint Cmd_H, uint Cmd_M, uint Cmd_L, byte[] byteBuffer, int len)
	{
		if (socket == hallConnection)
		{
			HallProtocol.GetInstance().didReceiveMessage(Cmd_H, Cmd_M, Cmd_L, byteBuffer, len);
		}
		else if (socket == roomConnection)
		{
			RoomProtocol.GetInstance().DidReceiveMessage(Cmd_H, Cmd_M, Cmd_L, byteBuffer, len);
		}

		if(socket == roomConnection)
		{
			RoomProtocol.GetInstance().RecvLastHeartDate();
		}
		return true;
	}

	/// <summary>
	/// Refreshes the room heartbeat only; calls that report the hall socket have no effect.
	/// </summary>
	public void recvLastHeartDate(NetSocket socket)
	{
		if(socket == roomConnection)
		{

			RoomProtocol.GetInstance().RecvLastHeartDate();
		}
	}
}
