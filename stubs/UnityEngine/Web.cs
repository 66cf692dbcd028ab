/*
 * Stand-in for the Unity engine's WWW, WWWForm and Ping: file:// reads and http:// GET and POST
 * through HttpClient, done on a worker and polled by coroutines through isDone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        internal readonly List<(string name, byte[] data, string file, string mime)> files = new List<(string, byte[], string, string)>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null) { files.Add((fieldName, contents, fileName, mimeType)); }
        internal HttpContent Content()
        {
            if (files.Count == 0) return new FormUrlEncodedContent(fields);
            var multi = new MultipartFormDataContent();
            foreach (var f in fields) multi.Add(new StringContent(f.Value), f.Key);
            foreach (var f in files) multi.Add(new ByteArrayContent(f.data), f.name, f.file ?? f.name + ".dat");
            return multi;
        }
    }

    public partial class WWW : AsyncOperation, IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool done;
        byte[] data;
        string err;
        Texture2D tex;

        public string url { get; private set; }
        public WWW(string url) : this(url, (WWWForm)null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            // A local file is read at once (done by the next frame); a web request runs on a worker.
            if (url.StartsWith("file://") || !url.Contains("://")) Load(null).Wait();
            else Task.Run(() => Load(form == null ? null : form.Content()));
        }
        public WWW(string url, byte[] postData) { this.url = url; Task.Run(() => Load(new ByteArrayContent(postData))); }

        async Task Load(HttpContent post)
        {
            try
            {
                if (url.StartsWith("file://") || !url.Contains("://"))
                {
                    string path = url.StartsWith("file://") ? url.Substring(7) : url;
                    if (File.Exists(path)) data = File.ReadAllBytes(path);
                    else err = "Couldn't open file " + path;
                }
                else
                {
                    HttpResponseMessage r = post == null ? await client.GetAsync(url, cancel.Token) : await client.PostAsync(url, post, cancel.Token);
                    byte[] body = await r.Content.ReadAsByteArrayAsync();
                    if (r.IsSuccessStatusCode) data = body;
                    else err = (int)r.StatusCode + " " + r.ReasonPhrase;
                }
            }
            catch (Exception e) { err = e.InnerException?.Message ?? e.Message; }
            done = true;
        }

        public override bool isDone { get { return done; } }
        /// <summary>
        /// progress only jumps from 0 to 1 here, whereas Unity's reports the fraction downloaded
        /// along the way.
        /// </summary>
        public override float progress { get { return done ? 1f : 0f; } }
        public string error { get { return done ? err : null; } }
        public byte[] bytes { get { return done && data != null ? data : new byte[0]; } }
        public int bytesDownloaded { get { return bytes.Length; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public Texture2D texture
        {
            get
            {
                if (tex == null) { tex = new Texture2D(2, 2); tex.LoadImage(bytes); }
                return tex;
            }
        }
        public void Dispose() { cancel.Cancel(); }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
    }

    /// <summary>An ICMP echo to the address; isDone once the answer came, time in ms (-1 when none).
    /// Not a yield instruction: yielding it waits one frame, as in the engine.</summary>
    public sealed class Ping
    {
        public Ping(string address)
        {
            this.ip = address;
            Task.Run(() =>
            {
                try
                {
                    var reply = new System.Net.NetworkInformation.Ping().Send(address, 4000);
                    if (reply.Status == System.Net.NetworkInformation.IPStatus.Success) { time = (int)reply.RoundtripTime; isDone = true; }
                }
                catch (Exception) { }
            });
        }
        public string ip { get; private set; }
        public int time { get; private set; } = -1;
        public bool isDone { get; private set; }
    }
}
