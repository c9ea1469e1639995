// Stand-in for the game's own server (not rebuilt): listens on http://127.0.0.1:PORT/api/ with
// System.Net.HttpListener on a background thread, reads the form (x-www-form-urlencoded body and/or
// query string, UTF-8), answers JSON as MyServer.UserData and prints one line per request.
// In-process use (tests):  using (GameServerHost.Start(new GameServerOptions { Port = 7123 })) { ... }
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Web;
using SlimeGameServer;

public sealed class GameServerOptions
{
    public int Port = 7123;
    /// <summary>Coupons as key=data, e.g. "WELCOME=Medal_Count:100|Gem_Count:5|God:3".</summary>
    public string[] Coupons = new string[0];
    /// <summary>Where the one line per request goes (null: nowhere).</summary>
    public TextWriter Log = Console.Out;
}

public static class GameServerHost
{
    /// <summary>Starts listening on http://127.0.0.1:port/api/ (background thread); Dispose stops it.</summary>
    public static IDisposable Start(GameServerOptions options)
    {
        return new RunningServer(options);
    }
}

namespace SlimeGameServer
{
    internal sealed class RunningServer : IDisposable
    {
        static readonly JsonSerializerOptions ReplyJson = new JsonSerializerOptions { IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        static readonly UTF8Encoding Utf8 = new UTF8Encoding(false);

        readonly HttpListener listener = new HttpListener();
        readonly Store store;
        readonly TextWriter log;
        readonly Thread thread;
        readonly object logGate = new object();

        public RunningServer(GameServerOptions o)
        {
            store = new Store(o.Coupons);
            log = o.Log;
            listener.Prefixes.Add("http://127.0.0.1:" + o.Port + "/api/");
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "GameServer:" + o.Port };
            thread.Start();
        }

        void Loop()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }   // stopped
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            string endpoint = request.Url.AbsolutePath;
            if (endpoint.StartsWith("/api/", StringComparison.Ordinal)) endpoint = endpoint.Substring(5);
            NameValueCollection form = new NameValueCollection();
            string result;
            try
            {
                form.Add(HttpUtility.ParseQueryString(request.Url.Query, Utf8));
                if (request.HasEntityBody)
                {
                    string body;
                    using (StreamReader reader = new StreamReader(request.InputStream, Utf8)) body = reader.ReadToEnd();
                    NameValueCollection posted = HttpUtility.ParseQueryString(body, Utf8);
                    foreach (string key in posted.AllKeys) if (key != null) form[key] = posted[key];
                }
                string note;
                Reply reply = store.Handle(endpoint, form, out note);
                if (reply == null)
                {
                    // unknown address: an empty reply, which the client takes as "failed to connect"
                    response.StatusCode = 404;
                    result = "404 (unknown endpoint)";
                }
                else
                {
                    byte[] bytes = Utf8.GetBytes(JsonSerializer.Serialize(reply, ReplyJson));
                    response.ContentType = "application/json; charset=utf-8";
                    response.ContentLength64 = bytes.Length;
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                    result = reply.result + (note != null ? " (" + note + ")" : "");
                }
            }
            catch (Exception e)
            {
                try { response.StatusCode = 500; } catch (Exception) { }
                result = "500 (" + e.GetType().Name + ": " + e.Message + ")";
            }
            try { response.Close(); } catch (Exception) { }
            Log(request.HttpMethod + " " + endpoint + " appSeq=" + form["appSeq"] + " userId=" + form["userId"] + " -> " + result);
        }

        void Log(string line)
        {
            if (log == null) return;
            lock (logGate)
            {
                log.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + line);
                log.Flush();
            }
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
            thread.Join(2000);
        }
    }
}
