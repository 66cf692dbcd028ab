// A static file server on 127.0.0.1 for tests: answers GET with the bytes put under a path, keeps what
// is posted, counts the requests per path, and never answers paths under /hang/.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

public sealed class StaticServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
    public readonly ConcurrentDictionary<string, int> Hits = new ConcurrentDictionary<string, int>();
    public readonly ConcurrentQueue<(string type, byte[] body)> Posts = new ConcurrentQueue<(string, byte[])>();
    public readonly string Url;

    public StaticServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(Url);
        listener.Start();
        Task.Run(Serve);
    }

    public void Put(string path, byte[] data) { Files[path] = data; }
    public void Put(string path, string text) { Files[path] = System.Text.Encoding.UTF8.GetBytes(text); }
    public int HitsOf(string path) { return Hits.TryGetValue(path, out int n) ? n : 0; }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext c;
            try { c = await listener.GetContextAsync(); } catch (Exception) { return; }
            string path = c.Request.Url.AbsolutePath.TrimStart('/');
            Hits.AddOrUpdate(path, 1, (k, n) => n + 1);
            if (path.StartsWith("hang/")) continue;
            if (c.Request.HttpMethod == "POST")
            {
                var body = new MemoryStream();
                c.Request.InputStream.CopyTo(body);
                Posts.Enqueue((c.Request.ContentType, body.ToArray()));
            }
            byte[] data;
            if (Files.TryGetValue(path, out data) || c.Request.HttpMethod == "POST") c.Response.OutputStream.Write(data ?? new byte[0]);
            else c.Response.StatusCode = 404;
            c.Response.Close();
        }
    }

    public void Dispose() { listener.Close(); }
}
