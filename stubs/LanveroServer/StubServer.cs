// Stand-in for the Lanvero platform server (see Program.cs): the HTTP host, its routes and the update files.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;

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

        public StubServer(int port, string seedFile)
        {
            Port = port;
            State = StubState.Load(seedFile);
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _routes["cmk000_get_version.php"] = f => new { resultCode = "1", resultMsg = "ok", State.version, State.versionCode };
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(Loop);
        }

        public void Stop()
        {
            _listener.Close();
        }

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

                var form = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    form.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));

                string name = path.Substring(path.LastIndexOf('/') + 1);
                Log($"{ctx.Request.HttpMethod} /{path} {form}");
                if (!_routes.TryGetValue(name, out var route))
                {
                    Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                    return;
                }

                object reply;
                lock (State) reply = route(form);
                Reply(ctx, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply)));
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

        private static void Reply(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
