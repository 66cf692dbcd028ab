/*
 * Stand-in for the hall and room game servers: a TCP server on 127.0.0.1 speaking the framing of
 * the client's NetSocket/SocketData. A frame is a 2-byte big-endian length (the frame is that
 * length + 2 bytes), a checksum byte, a 24-bit command and the payload;
 * bytes from offset 3 go through a 256-byte map, and the checksum is the byte sum of the unmapped
 * bytes from offset 3. The maps are handed in (the client's own tables). Each good frame is kept
 * in Received and sent back to its sender: a heartbeat is answered with a heartbeat, any other
 * frame is echoed. A frame with a wrong checksum is dropped.
 * Runs on its own through the host (--server PORT) and in-process in tests.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class GameServer : IDisposable
{
    public struct Frame
    {
        public int cmd;
        public byte[] data;
    }

    readonly byte[] encodeMap, decodeMap;
    readonly TcpListener listener;
    readonly List<Socket> clients = new List<Socket>();
    readonly List<Frame> received = new List<Frame>();

    /// <summary>Called on the connection's thread for each good frame.</summary>
    public event Action<Frame> FrameReceived;

    public GameServer(byte[] encodeMap, byte[] decodeMap, int port = 0)
    {
        this.encodeMap = encodeMap;
        this.decodeMap = decodeMap;
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
    }

    public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

    public Frame[] Received { get { lock (received) return received.ToArray(); } }

    public int ClientCount { get { lock (clients) return clients.Count; } }

    void Accept()
    {
        while (true)
        {
            Socket s;
            try { s = listener.AcceptSocket(); }
            catch (Exception) { return; }
            lock (clients) clients.Add(s);
            new Thread(() => Serve(s)) { IsBackground = true }.Start();
        }
    }

    void Serve(Socket s)
    {
        List<byte> pending = new List<byte>();
        byte[] chunk = new byte[4096];
        try
        {
            int n;
            while ((n = s.Receive(chunk)) > 0)
            {
                for (int i = 0; i < n; i++) pending.Add(chunk[i]);
                while (pending.Count >= 2)
                {
                    int size = (pending[0] << 8 | pending[1]) + 2;
                    if (pending.Count < size) break;
                    byte[] bytes = pending.GetRange(0, size).ToArray();
                    pending.RemoveRange(0, size);
                    Frame f;
                    if (!Decode(bytes, out f)) continue;
                    lock (received) received.Add(f);
                    if (FrameReceived != null) FrameReceived(f);
                    s.Send(Encode(f.cmd, f.data));
                }
            }
        }
        catch (Exception) { }
        lock (clients) clients.Remove(s);
        s.Close();
    }

    /// <summary>Builds a frame as the client's SendMessage does.</summary>
    public byte[] Encode(int cmd, byte[] data)
    {
        byte[] b = new byte[6 + data.Length];
        b[0] = (byte)((data.Length + 4) >> 8);
        b[1] = (byte)(data.Length + 4);
        b[3] = (byte)(cmd >> 16);
        b[4] = (byte)(cmd >> 8);
        b[5] = (byte)cmd;
        Array.Copy(data, 0, b, 6, data.Length);
        int sum = 0;
        for (int i = 3; i < b.Length; i++)
        {
            sum += b[i];
            b[i] = encodeMap[b[i]];
        }
        b[2] = (byte)sum;
        return b;
    }

    /// <summary>Unmaps a whole frame; false when it is short or its checksum does not match.</summary>
    public bool Decode(byte[] b, out Frame f)
    {
        f = new Frame();
        if (b.Length < 6) return false;
        int sum = 0;
        byte[] plain = new byte[b.Length];
        for (int i = 3; i < b.Length; i++)
        {
            plain[i] = decodeMap[b[i]];
            sum += plain[i];
        }
        if ((byte)sum != b[2]) return false;
        f.cmd = plain[3] << 16 | plain[4] << 8 | plain[5];
        f.data = new byte[b.Length - 6];
        Array.Copy(plain, 6, f.data, 0, f.data.Length);
        return true;
    }

    /// <summary>Writes raw bytes to every connected client.</summary>
    public void SendToAll(byte[] bytes)
    {
        lock (clients)
            foreach (Socket s in clients) s.Send(bytes);
    }

    /// <summary>Closes every client connection, as a server that drops them.</summary>
    public void DropClients()
    {
        lock (clients)
        {
            foreach (Socket s in clients)
            {
                try { s.Shutdown(SocketShutdown.Both); } catch (Exception) { }
                s.Close();
            }
            clients.Clear();
        }
    }

    public void Dispose()
    {
        listener.Stop();
        DropClients();
    }

    /// <summary>Serves on the port until Ctrl+C, printing each frame.</summary>
    public static int Run(int port, byte[] encodeMap, byte[] decodeMap)
    {
        using (GameServer server = new GameServer(encodeMap, decodeMap, port))
        {
            server.FrameReceived += f => Console.WriteLine("frame " + f.cmd + " (" + f.data.Length + " bytes)");
            Console.WriteLine("game server on 127.0.0.1:" + server.Port);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
        }
        return 0;
    }
}
