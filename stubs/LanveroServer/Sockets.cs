// Stand-in for the Lanvero platform server (see Program.cs): the WebSocket the POS listens on.
// One service at "/" on each of WebSocketPorts (127.0.0.1). The first message
// {"data":{"token","sp_mb_idx"}} authenticates the session for that member (reply resultCode "1",
// else "-1001"); pushes go to the member's authenticated sessions, in order, from one sender thread.
// The server sends a text "ping" every PingInterval, answers "ping" with "pong" and
// {"type":"ping"} with {"type":"pong"}.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;

using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace LanveroServer
{
    public partial class StubServer
    {
        // 8090 before login, 8099 in development mode, 8200 + last digit of mb_idx; empty opens none
        public int[] WebSocketPorts { get; set; } = { 8090, 8099, 8200, 8201, 8202, 8203, 8204, 8205, 8206, 8207, 8208, 8209 };
        public TimeSpan PingInterval { get; set; } = TimeSpan.FromSeconds(20);

        private readonly List<WebSocketServer> _wsServers = new List<WebSocketServer>();
        private readonly List<PosSession> _wsSessions = new List<PosSession>();
        private readonly BlockingCollection<(PosSession session, string text)> _outbox = new BlockingCollection<(PosSession, string)>();
        private Timer _pingTimer;

        private void StartSockets()
        {
            foreach (int port in WebSocketPorts ?? new int[0])
            {
                var ws = new WebSocketServer(IPAddress.Loopback, port);
                ws.Log.Output = (data, file) => Log("WebSocket: " + data.Message);
                ws.AddWebSocketService<PosSession>("/", s => s.Server = this);
                try
                {
                    ws.Start();
                    _wsServers.Add(ws);
                }
                catch (Exception ex)
                {
                    Log($"WebSocket port {port} not opened: {ex.Message}");
                }
            }
            if (_wsServers.Count == 0) return;
            Log("WebSocket on ws://127.0.0.1:" + string.Join(",", _wsServers.Select(w => w.Port)) + "/");
            new Thread(SendLoop) { IsBackground = true, Name = "ws-send" }.Start();
            _pingTimer = new Timer(_ => PingAll(), null, PingInterval, PingInterval);
        }

        private void StopSockets()
        {
            _pingTimer?.Dispose();
            foreach (var ws in _wsServers)
            {
                try { ws.Stop(); } catch (Exception) { }
            }
            _wsServers.Clear();
            _outbox.CompleteAdding();
        }

        // sends a message to every authenticated session of the member
        private void Push(string mbIdx, object message)
        {
            string text = ToJson(message);
            int n = 0;
            lock (_wsSessions)
            {
                foreach (var s in _wsSessions.Where(s => s.MbIdx == mbIdx))
                {
                    Enqueue(s, text);
                    n++;
                }
            }
            Log($"push to member {mbIdx} ({n} sessions): {text}");
        }

        private void Enqueue(PosSession session, string text)
        {
            try { _outbox.Add((session, text)); } catch (InvalidOperationException) { } // stopped
        }

        private void SendLoop()
        {
            foreach (var (session, text) in _outbox.GetConsumingEnumerable())
                session.SendText(text);
        }

        private void PingAll()
        {
            lock (State) ExpirePauses();
            lock (_wsSessions)
            {
                foreach (var s in _wsSessions)
                    Enqueue(s, "ping");
            }
        }

        internal void SessionOpened(PosSession s)
        {
            lock (_wsSessions) _wsSessions.Add(s);
        }

        internal void SessionClosed(PosSession s)
        {
            lock (_wsSessions) _wsSessions.Remove(s);
        }

        internal void SessionMessage(PosSession s, string text)
        {
            string t = (text ?? "").Trim();
            if (t.ToLower() == "ping") { Enqueue(s, "pong"); return; }
            if (t.ToLower() == "pong") return;

            JObject j;
            try { j = JObject.Parse(t); }
            catch (Exception) { Log("WebSocket: not JSON: " + t); return; }

            string type = (string)j["type"];
            if (type == "ping") { Enqueue(s, ToJson(new { type = "pong" })); return; }
            if (type == "pong") return;

            if (j["data"] is JObject data && data["token"] != null)
            {
                string token = (string)data["token"], mbIdx = (string)data["sp_mb_idx"];
                bool ok;
                lock (State) ok = State.wsToken != "" && token == State.wsToken && State.members.Any(m => m.mb_idx == mbIdx);
                lock (_wsSessions)
                {
                    Enqueue(s, ok ? ToJson(new { resultCode = "1", resultMsg = "인증되었습니다" })
                                  : ToJson(new { resultCode = "-1001", resultMsg = "인증에 실패했습니다" }));
                    s.MbIdx = ok ? mbIdx : null;
                }
                Log($"WebSocket: member {mbIdx} {(ok ? "authenticated" : "refused")}");
                return;
            }
            Log("WebSocket: unhandled message " + t);
        }
    }

    public class PosSession : WebSocketBehavior
    {
        internal StubServer Server;
        // the member this session is authenticated for, null before
        public string MbIdx { get; internal set; }

        protected override void OnOpen() => Server.SessionOpened(this);
        protected override void OnClose(CloseEventArgs e) => Server.SessionClosed(this);
        protected override void OnMessage(MessageEventArgs e)
        {
            if (e.IsText) Server.SessionMessage(this, e.Data);
        }

        internal void SendText(string text)
        {
            try
            {
                if (State == WebSocketState.Open) Send(text);
            }
            catch (Exception) { }
        }
    }
}
