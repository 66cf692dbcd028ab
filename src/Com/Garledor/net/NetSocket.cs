/*
 * Runs one framed TCP connection on background threads and reports to a single ISocketLisitner.
 * startConnect resolves the address on a new thread and connects asynchronously under a 10 s
 * timer; success starts a receive thread, a parse thread and a heartbeat timer. The receive thread
 * splits the stream into frames by their 2-byte length prefix and queues them under
 * lockanalysePackList; the parse thread waits there, decodes each frame through SocketData and
 * passes command and payload to the listener. Closed clears the work flags, closes the socket and
 * nulls the queue so both threads end; callbacks arrive on worker and timer threads.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.garledor.net;
using UnityEngine;
using System.Collections.Generic;
using System.ByteBuffer;
using Com.Garledor.GameLib;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace com.garledor.net {
    public class NetSocket {

        /// <summary>
        /// Milliseconds used both by the one-shot connect timer and as the longest a non-iPhone
        /// send may wait before the connection is dropped.
        /// </summary>
        private const int timeout = 10000;
        /// <summary>
        /// Longest gap in milliseconds since the last decoded frame for which SocketConnected still
        /// reports a live link.
        /// </summary>
        private const int heatInterval = 20000;
        private Com.Garledor.Lib.Game.ServerInfo serveinfo;
        private ByteBuffer m_byteBuffer;
        private int heartCmd;
        private Socket clientSocket = null;
        private DateTime lastHeartTime;

        private ISocketLisitner lisitner = null;
        /// <summary>
        /// Frames cut by the receive thread and consumed in order by the parse thread. Guarded by
        /// lockanalysePackList; setting it to null tells the parse thread to stop.
        /// </summary>
        private List<byte[]> analysePackList = null;

        private Thread analysePackListThread = null;
        private Thread receiveSorketDataThread = null;
        /// <summary>
        /// Zero-length array used only as the monitor for analysePackList and for the Wait/Pulse
        /// signal between the two threads.
        /// </summary>
        byte[] lockanalysePackList = new byte[0];
        private System.Timers.Timer timer;
        private bool analysePackListThreadWork = false;
        private bool receiveSorketDataThreadWork = false;
        public bool isRoomNetSocket = false;

        private string name;

        /// <summary>
        /// True from just before BeginConnect until connectCallback runs; the connect timer reports
        /// a timeout only while it is still set.
        /// </summary>
        public bool isConnecting = false;

        private bool socketConnectSuccess = false;

        /// <summary>
        /// Created once and reused by later connects; its AutoReset is false, so each Start fires
        /// at most once.
        /// </summary>
        private System.Timers.Timer mSocketTimer = null;

        [DllImport("__Internal")]
        private static extern string getIPv6(string mHost, string mPort);

        public NetSocket(Com.Garledor.Lib.Game.ServerInfo info, int Cmd)
        {
            this.serveinfo = info;
            analysePackList = new List<byte[]>();
            this.heartCmd = Cmd;
        }

        /// <summary>
        /// Returns at once. Resolution and the connect start happen on a new thread, and the
        /// outcome reaches the listener as OnSocketConnectSuccess or OnSocketConnectTimout.
        /// </summary>
        public void startConnect() {
            Thread thd = new Thread(new ThreadStart(StartThreadConnect));
            thd.Start();
        }
        /// <summary>
        /// 用来获取当前运营商，如果是移动互联网这种纯IPV6的运营商就需要把域名解析为IPV6地址才能连接成功
        /// </summary>
        public static string GetIPv6(string mHost, string mPort) 
        {
            // Only the iPhone player asks the native side; every other platform gets the host back
            // tagged as IPv4, which getIPType treats as no change.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return getIPv6(mHost, mPort);
            }
            return mHost + "&&ipv4";
        }
        /// <summary>
        /// 判断是IPV4还是IPV6 mIPType = AddressFamily.InterNetwork，IPV4;  mIPType = AddressFamily.InterNetworkV6，IPV6
        /// </summary>
        private void getIPType(string serverIp, string serverPort, out string newServerIp, out AddressFamily mIPType)
        {
            // Defaults are set before the try so the caller gets the original host and IPv4 if the
            // lookup throws or returns nothing usable.
            mIPType = AddressFamily.InterNetwork;
            newServerIp = serverIp;
            try
            {
                string mIPv6 = GetIPv6(serverIp, serverPort);
                if (!string.IsNullOrEmpty(mIPv6))
                {
                    // The reply is split as "address&&type". Only a type of exactly "ipv6"
                    // replaces the host and switches the family, e.g. "x&&ipv6" yields x with
                    // InterNetworkV6.
                    string[] m_StrTemp = System.Text.RegularExpressions.Regex.Split(mIPv6, "&&");
                    if (m_StrTemp != null && m_StrTemp.Length >= 2)
                    {
                        string IPType = m_StrTemp[1];
                        if (IPType == "ipv6")
                        {
                            newServerIp = m_StrTemp[0];//处理二次解析会有&&ipv6

                            LogUtils.LogError("IsIPv6 :" + newServerIp);

                            mIPType = AddressFamily.InterNetworkV6;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                LogUtils.LogError("GetIPv6 error:" + ex);
            }

        }
        /// <summary>
        /// Runs on the thread from startConnect. A domain host is resolved by DNS and its first
        /// address is used, and a DNS failure is reported as a connect timeout. A literal host is
        /// parsed and then passed through getIPType, which may swap in an IPv6 form. The connect is
        /// asynchronous, so this thread ends right after BeginConnect.
        /// </summary>
        private void StartThreadConnect()
        {
            int port = serveinfo.port;
            IPAddress ipAdress = null;
            if (serveinfo.isDomain == true)
            {
                try
                {
                    System.Net.IPHostEntry he = Dns.GetHostEntry(serveinfo.host);
                    ipAdress = he.AddressList[0];
                }
                catch (Exception ex)
                {
                    //域名解析失败: 按连接超时通知
                    Debug.LogException(ex);
                    if (lisitner != null)
                    {
                        lisitner.OnSocketConnectTimout(this);
                    }
                    return;
                }
            }
            else
            {
                ipAdress = IPAddress.Parse(serveinfo.host);
            }

            string newServerIp = string.Empty;
            AddressFamily newAddressFamily = AddressFamily.InterNetwork;

            // The IPv6 lookup applies only to literal hosts; for domain hosts newServerIp stays
            // empty and the DNS address is used as is.
            if (serveinfo.isDomain == false)
            {
                getIPType(serveinfo.host, port.ToString(), out newServerIp, out newAddressFamily);
                if (!string.IsNullOrEmpty(newServerIp))
                {
                    // On non-iPhone platforms newServerIp equals the original host, so this
                    // re-parses the same address.
                    ipAdress = System.Net.IPAddress.Parse(newServerIp);
                }
            }

            LogUtils.LogError("Socket :" + newServerIp + " " + ipAdress.ToString() + " " + newAddressFamily.ToString() + " " + ipAdress.IsIPv6LinkLocal + " " + ipAdress.IsIPv6Multicast + " " + ipAdress.IsIPv6SiteLocal);
            // The socket family comes from ipAdress, not from newAddressFamily, which only appears
            // in the log line above.
            clientSocket = new Socket(ipAdress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint ipEndpoint = new IPEndPoint(ipAdress, port);
            // NoDelay disables Nagle batching so small frames such as heartbeats go out
            // immediately.
            clientSocket.NoDelay = true;
            clientSocket.ReceiveTimeout = 1000;

            try
            {
                // isConnecting is raised before the timer starts, so a timer fire during
                // BeginConnect is still treated as a pending connect.
                isConnecting = true;
                SocketConnectTimeOutTask();
                IAsyncResult result = clientSocket.BeginConnect(ipEndpoint, new AsyncCallback(connectCallback), clientSocket);
            }
            catch (Exception ex)
            {
                // A BeginConnect that throws is only logged; the already started timer later
                // reports the timeout to the listener.
                Debug.LogException(ex);
            }
        }

        //发送心跳包
        private void sendHeartBeat()
        {
            // Sends heartCmd with an empty payload every 10 s while the socket reports connected.
            // On the first tick after disconnection the timer stops and disposes itself. The 10 s
            // period lies within the 20 s window that SocketConnected allows since the last
            // decoded frame.
            timer = new System.Timers.Timer();
            timer.Interval = 10000;
            timer.Elapsed += new System.Timers.ElapsedEventHandler((object sender, System.Timers.ElapsedEventArgs e) => {
                System.Timers.Timer t = (sender as System.Timers.Timer);
                if (clientSocket.Connected == true)
                {
                    SendMessage(heartCmd, new byte[0], 0);
                    t.Start();
                }
                else
                {
                    t.Stop();
                    t.Dispose();
                }
            });
            timer.Start();
        }


        private void StartConnectedTask()
        {
            Debug.LogError("StartConnectedTask");
            // Each connection gets a fresh ByteBuffer, so bytes left over from an earlier
            // connection are never parsed.
            m_byteBuffer = new ByteBuffer();
            receiveSorketDataThread = new Thread(ReceiveSorket);
            // Background threads do not keep the process alive. Each work flag is set before Start
            // so its loop does not end on its first check.
            receiveSorketDataThread.IsBackground = true;
            receiveSorketDataThreadWork = true;
            receiveSorketDataThread.Start();

            analysePackListThread = new Thread(doAnylisePacket);
            analysePackListThread.IsBackground = true;
            analysePackListThreadWork = true;
            analysePackListThread.Start();

            sendHeartBeat();
            // Starts the SocketConnected window at connect time, before any frame has been
            // decoded.
            lastHeartTime = DateTime.Now;
        }


        public void Regiester(ISocketLisitner o)
        {
            // Only one listener is kept, and a later call replaces it; every callback site checks
            // it for null.
            this.lisitner = o;
        }


        public void UnRegiester()
        {
            this.lisitner = null;
        }


        /// <summary>
        /// socket连接超时处理
        /// </summary>
        private void SocketConnectTimeOutTask()
        {
            // The timer is built only on the first connect; later connects on this instance just
            // restart it.
            if (mSocketTimer == null)
            {
                mSocketTimer = new System.Timers.Timer(timeout);
                mSocketTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnSocketConnectTimeOutAction);
                mSocketTimer.AutoReset = false;
                mSocketTimer.Enabled = true;
            }
            mSocketTimer.Start();
        }

        private void OnSocketConnectTimeOutAction(object source, System.Timers.ElapsedEventArgs e)
        {
            // Because connectCallback clears isConnecting, a fire after the connect has finished,
            // whether it succeeded or failed, raises nothing.
            if (isConnecting == true && lisitner != null)
            {
                lisitner.OnSocketConnectTimout(this);
            }
        }

        private void connectCallback(IAsyncResult asyncConnect)
        {
            // Cleared before anything else so the connect timer cannot also report a timeout for
            // this attempt.
            isConnecting = false;
            Socket socket = (Socket)asyncConnect.AsyncState;
            // Success is judged by socket.Connected. A refused or failed connect goes to the else
            // branch and is reported through the same callback as a real timeout.
            if (asyncConnect.IsCompleted == true && socket.Connected == true)
            {
                // The worker threads and heartbeat start before OnSocketConnectSuccess, so the
                // listener may send at once.
                StartConnectedTask();
                if (lisitner != null)
                {
                    lisitner.OnSocketConnectSuccess(this);
                }
            }
            else
            {
                mSocketTimer.Stop();
                if (lisitner != null)
                {
                    lisitner.OnSocketConnectTimout(this);
                }
            }
        }



        /// <summary>
        /// Returns false when the socket is closed or when more than heatInterval ms have passed
        /// since the last decoded frame; 25000 ms since the last frame gives false. With no socket,
        /// before connecting or after Closed, it returns true.
        /// </summary>
        public bool SocketConnected()
        {
            if (clientSocket != null)
            {
                bool heartInTime = true;
                DateTime now = DateTime.Now;
                double diffTime = now.Subtract(lastHeartTime).TotalMilliseconds;
                if (diffTime > heatInterval)
                {
                    heartInTime = false;
                }
                return clientSocket.Connected && heartInTime;
            }

            return true;
        }

        /// <summary>
        /// Blocks in Poll until the socket is readable and reads whatever is available into
        /// m_byteBuffer. It then cuts out every complete frame that its length prefix allows and
        /// queues each one for doAnylisePacket. Bytes of an incomplete frame stay in m_byteBuffer
        /// until the next read.
        /// </summary>
        void ReceiveSorket()
        {
            try
            {
                while (receiveSorketDataThreadWork)
                {
                    if (clientSocket.Connected == false)
                    {
                        Debug.LogError("Failed to clientSocket server111.");
                        if (clientSocket != null)
                        {
                            clientSocket.Close();
                        }
                        break;
                    }
                    // Poll with -1 waits without limit. It also returns true when the peer has
                    // closed, which is the case the zero-available branch below handles.
                    if (clientSocket.Poll(-1, SelectMode.SelectRead))
                    {
                        // After Closed clears the flag, available is forced to 0 and the else-if
                        // below is skipped, so a local close raises no OnSocketDisConnect.
                        int available = receiveSorketDataThreadWork ? clientSocket.Available : 0;
                        if (available > 0)
                        {
                            byte[] buffer = new byte[available];
                            int count = clientSocket.Receive(buffer);
                            if (count <= 0)
                            {
                                clientSocket.Close();
                                return;
                            }
                            m_byteBuffer.PushByteArray(buffer);
                            bool isReceiveBuffer = false;
                            // Framing needs the 2-byte length first. The length counts every byte
                            // after the prefix, so a frame takes packLen + 2 bytes: prefix 0x00
                            // 0x0E gives packLen 14 and a 16-byte frame.
                            if (m_byteBuffer.Length > 2)
                            {
                                isReceiveBuffer = true;
                            }
                            while (isReceiveBuffer)
                            {
                                // Position is reset because the prefix is always read from the
                                // front of what remains.
                                m_byteBuffer.Position = 0;
                                ushort lenHigh = m_byteBuffer.PopByte();
                                ushort lenHighShifted = (ushort)(lenHigh << 8);
                                byte lenLow = m_byteBuffer.PopByte();
                                ushort packLen = (ushort)(lenHighShifted + lenLow);
                                if (m_byteBuffer.Length - 2 >= packLen)
                                {
                                    m_byteBuffer.Position = 0;
                                    byte[] tempPackage = m_byteBuffer.PopByteArray(packLen + 2);
                                    // The bytes after the frame are copied out and the buffer is
                                    // rebuilt with only them, so the next pass starts at the next
                                    // frame's prefix.
                                    byte[] tempBuffer = m_byteBuffer.PopByteArray();
                                    m_byteBuffer.Initialize();
                                    m_byteBuffer.PushByteArray(tempBuffer);
                                    if (Monitor.TryEnter(lockanalysePackList, 100))
                                    {
                                        if (analysePackList != null)
                                        {
                                            analysePackList.Add(tempPackage);
                                        }
                                        // Pulse wakes the parse thread if it is blocked in
                                        // Monitor.Wait on an empty list.
                                        Monitor.Pulse(lockanalysePackList);
                                        Monitor.Exit(lockanalysePackList);
                                    }
                                    if (tempBuffer.Length == 0)
                                    {
                                        isReceiveBuffer = false;
                                    }
                                }
                                else
                                {
                                    isReceiveBuffer = false;
                                }
                            }
                        }
                        else if (receiveSorketDataThreadWork)
                        {
                            //可读但没有数据: 服务器已断开
                            clientSocket.Close();
                            // Nulling the list and pulsing lets the parse thread leave its Wait
                            // and stop; only then is the listener told.
                            analysePackList = null;
                            wakeAnylisePacket();
                            if (lisitner != null)
                            {
                                lisitner.OnSocketDisConnect(this);
                            }
                            break;
                        }
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                Debug.LogException(ex);
            }
            catch (Exception ex)
            {
                Debug.LogError("NetSocket------ReceiveSorket---------Exception");
                if (ex != null)
                {
                    Debug.LogException(ex);
                }
                
            }
            Debug.Log("NetSocket------ReceiveSorket---------end");
        }

        /// <summary>
        /// Takes the oldest frame under the lock, waiting on the monitor while the list is empty.
        /// It releases the lock before decoding so the receive thread can keep queuing. A null
        /// list, set on disconnect or by Closed, ends the thread.
        /// </summary>
        void doAnylisePacket()
        {
            try
            {
                while (analysePackListThreadWork)
                {
                    byte[] buffer = null;
                    Monitor.Enter(lockanalysePackList);
                    if(analysePackList == null)
                    {
                        break;
                    }
                    if (analysePackList.Count == 0)
                    {
                        Monitor.Wait(lockanalysePackList);
                    }
                    if(analysePackList == null)
                    {
                        return;
                    }
                    buffer = analysePackList[0];
                    analysePackList.RemoveAt(0);
                    Monitor.Exit(lockanalysePackList);
                    // Frames shorter than 6 bytes (prefix, checksum byte and 3-byte command) are
                    // skipped.
                    if (buffer.Length >= 6)
                    {
                        ByteBuffer pkg = new ByteBuffer(buffer);
                        // decoderSkpNetSocketData unmaps the frame in place and checks its
                        // checksum; a frame that fails is dropped and the loop moves on.
                        if (!SocketData.decoderSkpNetSocketData(pkg, pkg.Length))
                        {
                            Debug.Log("===================>Failed to decoderSocketData.<========");
                            continue;
                        }
                        // Any valid frame, not only a heartbeat reply, renews the SocketConnected
                        // window.
                        lastHeartTime = DateTime.Now;
                        pkg.Position = 6;
                        // The payload is everything from byte 6 to the end. It is read before the
                        // command so Position can then be moved back to 3.
                        byte[] dataBuffer = pkg.PopByteArray();
                        pkg.Position = 3;
                        byte highByte = pkg.PopByte();
                        uint high = highByte;
                        uint highShifted = high << 16;
                        // The command is the big-endian 24-bit value in bytes 3 to 5, and the
                        // listener gets its parts already shifted: bytes 0x01 0x02 0x03 give cmdH
                        // 0x010000, cmdM 0x0200, cmdL 0x03 and cmd 0x010203.
                        uint cmdH = highShifted & 0x00ff0000;

                        byte midByte = pkg.PopByte();
                        uint mid = midByte;
                        uint midShifted = mid << 8;
                        uint cmdM = midShifted & 0x0000ff00;
                        byte lowByte = pkg.PopByte();
                        uint cmdL = lowByte;
                        uint cmd = cmdH + cmdM + cmdL;
                        // Frames whose command is 0 are consumed without reaching the listener.
                        if (cmd == 0)
                        {
                        }
                        else if (lisitner != null)
                        {
                            lisitner.didReceiveMessage(this, cmdH, cmdM, cmdL, dataBuffer, dataBuffer.Length);
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
            Debug.Log("NetSocket------doAnylisePacket---------end");
        }

        //列表已置空: 在锁内唤醒分析线程, 它见 analysePackList == null 即退出
        private void wakeAnylisePacket()
        {
            // The wait for the lock is capped at 100 ms so the caller is not held indefinitely;
            // Pulse must be called while holding it.
            if (Monitor.TryEnter(lockanalysePackList, 100))
            {
                Monitor.Pulse(lockanalysePackList);
                Monitor.Exit(lockanalysePackList);
            }
        }

        /// <summary>
        /// Builds a frame of a 2-byte length, one checksum placeholder byte, a 3-byte command and
        /// the payload, then maps it through SocketData and sends it. len is the payload length
        /// used both for the header and for the encoded range.
        /// </summary>
        public void SendMessage(int cmdSendPrototolID, byte[] dataBuffer, int len)
        {
            // The length field is len + 4, which is the frame size minus its own 2 bytes,
            // big-endian. A 10-byte payload gives 0x00 0x0E and a 16-byte frame, matching what
            // ReceiveSorket expects.
            byte light = (byte)((len + 4) >> 8 & 0xff);
            byte low = (byte)((len + 4) & 0xff);
            // Only the low 24 bits of the protocol ID are sent, high byte first.
            byte mainLight = (byte)(cmdSendPrototolID >> 16 & 0xff);
            byte mainLow = (byte)(cmdSendPrototolID >> 8 & 0xff);
            byte lowLow = (byte)(cmdSendPrototolID & 0xff);
            ByteBuffer pkg = new ByteBuffer();
            pkg.PutByte(light);
            pkg.PutByte(low);
            // Placeholder for the checksum that MappedBufferNetSkp writes at index 2.
            pkg.PutByte(0);
            pkg.PutByte(mainLight);
            pkg.PutByte(mainLow);
            pkg.PutByte(lowLow);
            pkg.Position = 6;
            pkg.PutByteArray(dataBuffer);
            if (SocketData.encodeSkpNetSocketData(pkg, 6 + len))
            {
                pkg.Position = 0;
                byte[] pBuffer = pkg.ToByteArray();
                try
                {
                    // On iPhone the send is synchronous. Elsewhere it is started asynchronously,
                    // and this call still blocks up to timeout ms for it to finish.
                    if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        clientSocket.Send(pBuffer, 0, pBuffer.Length, SocketFlags.None);
                    }
                    else
                    {
                        IAsyncResult result = clientSocket.BeginSend(pBuffer, 0, pBuffer.Length, SocketFlags.None, new AsyncCallback(sendCallback), clientSocket);

                        bool success = result.AsyncWaitHandle.WaitOne(timeout, false);
                        // A send not finished within the timeout is treated as a lost link: the
                        // listener is told, then the socket is closed.
                        if (!success)
                        {
                            if (lisitner != null)
                            {
                                lisitner.OnSocketDisConnect(this);
                            }
                            clientSocket.Close();
                            Debug.Log("Failed to SendMessage server.  cmdSendPrototolID=" + cmdSendPrototolID);
                        }
                    }
                }
                catch(Exception ex) 
                {
                    // Any send failure, including a call after Closed has cleared clientSocket, is
                    // only logged.
                    Debug.LogException(ex);
                    Debug.Log("send message error");
                }
            }
        }

      

        public void SendMessage(int mainCmd, int subCmd, byte[] dataBuffer, int len)
        {
            
         }

       

        void sendCallback(IAsyncResult asyncSend)
        {
        }


        /// <summary>
        /// Can run from any thread. It clears both work flags first so the loops stop at their next
        /// check, stops the heartbeat timer, then shuts down and closes the socket. Finally it
        /// empties and nulls the queue and pulses, so a parse thread blocked in Wait wakes and
        /// exits. Errors from the timer, which is null if no connection ever completed, and from
        /// the socket are swallowed.
        /// </summary>
        public void Closed()
        {
            if (clientSocket != null)
            {
                receiveSorketDataThreadWork = false;
                analysePackListThreadWork = false;
                try {
                    timer.Stop();
                    timer.Dispose();
                } catch (Exception ex) {
                }
                try
                {
                    clientSocket.Shutdown(SocketShutdown.Both);
                    clientSocket.Close();
                }
                catch
                {
                }
                finally
                {
                    clientSocket = null;
                }

                if (analysePackList != null) { 
                    analysePackList.Clear();
                    analysePackList = null;
                    wakeAnylisePacket();
                }
            }
            clientSocket = null;

        }
    }
}
