// Stand-in for the Lanvero platform server (see Program.cs): the HTTP host, its routes and the update files.
// The POS's calls are in Api.cs, the WebSocket in Sockets.cs, the server's own controls in Controls.cs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;

namespace LanveroServer
{
    public partial class StubServer
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, Func<NameValueCollection, object>> _routes = new Dictionary<string, Func<NameValueCollection, object>>();

        public StubState State { get; }
        public int Port { get; }
        // folder whose files make the update zip of the version the server holds
        public string UpdateFolder { get; set; }
        public Action<string> Log { get; set; } = Console.WriteLine;

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        public StubServer(int port, string seedFile)
        {
            Port = port;
            State = StubState.Load(seedFile);
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _routes["cmk000_get_version.php"] = f => new { resultCode = "1", resultMsg = "ok", State.version, State.versionCode };
            AddApiRoutes();
            AddControlRoutes();
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(Loop);
            StartSockets();
        }

        public void Stop()
        {
            _listener.Close();
            StopSockets();
        }

        private static string ToJson(object o) => JsonConvert.SerializeObject(o, JsonSettings);

        private async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Handle(ctx));
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
            try
            {
                if (path.StartsWith("real/lanvero_pos/update/"))
                {
                    ServeUpdate(ctx, Path.GetFileName(path));
                    return;
                }
                if (path == "stub/remote" || path == "stub/chat")
                {
                    // stand-ins for the remote-help and chat services the POS opens in the browser
                    Log($"GET /{path}");
                    string title = path == "stub/remote" ? "원격 지원" : "상담 채팅";
                    Reply(ctx, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes($"<html><body><h1>{title}</h1><p>LanveroServer stand-in page</p></body></html>"));
                    return;
                }

                var form = ParseForm(ctx.Request.Url.Query.TrimStart('?'));
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    form.Add(ParseForm(reader.ReadToEnd()));

                // the POS's calls go by their last path segment, the server's controls by stub/<name>
                string name = path.StartsWith("stub/") ? path : path.Substring(path.LastIndexOf('/') + 1);
                Log($"{ctx.Request.HttpMethod} /{path} {string.Join("&", form.AllKeys.Select(k => k + "=" + form[k]))}");
                if (!_routes.TryGetValue(name, out var route))
                {
                    Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                    return;
                }

                object reply;
                try
                {
                    lock (State) reply = route(form);
                }
                catch (StubError err)
                {
                    reply = new { resultCode = err.Code, resultMsg = err.Message };
                }
                Reply(ctx, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(ToJson(reply)));
            }
            catch (Exception ex)
            {
                Log($"error on /{path}: {ex}");
                Reply(ctx, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
            }
        }

        // LanveroSetup_<version with _>.zip, built from UpdateFolder
        private void ServeUpdate(HttpListenerContext ctx, string fileName)
        {
            string expected = "LanveroSetup_" + State.version.Replace(".", "_") + ".zip";
            if (fileName != expected || UpdateFolder == null || !Directory.Exists(UpdateFolder))
            {
                Log($"GET update {fileName}: not held");
                Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                return;
            }

            var zip = new MemoryStream();
            new FastZip().CreateZip(zip, UpdateFolder, true, null, null);
            byte[] body = zip.ToArray();
            Log($"GET update {fileName}: {body.Length} bytes from {UpdateFolder}");
            Reply(ctx, 200, "application/zip", body);
        }

        // application/x-www-form-urlencoded (System.Web is left out: in a test's AppDomain under Mono it
        // takes over ConfigurationManager, and the POS under test would lose its settings)
        private static NameValueCollection ParseForm(string text)
        {
            var form = new NameValueCollection();
            foreach (var pair in text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                form.Add(WebUtility.UrlDecode(eq < 0 ? pair : pair.Substring(0, eq)), eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1)));
            }
            return form;
        }

        private static void Reply(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            // a connection per request: under Mono a kept-alive connection the listener has dropped is taken
            // up again by the client, whose request then waits out its timeout
            ctx.Response.KeepAlive = false;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }

    // a business error: answered with HTTP 200 and this resultCode and resultMsg
    public class StubError : Exception
    {
        public string Code { get; }
        public StubError(string code, string message) : base(message) { Code = code; }
    }
}
