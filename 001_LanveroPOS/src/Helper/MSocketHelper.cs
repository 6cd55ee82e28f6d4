/*
 * Keeps one WebSocket connection to the order server alive and turns its incoming messages into
 * updates of the shared order, shop and delivery-company lists. The constructor starts a
 * one-second timer (ManageConnection) and a background loop (ProcessQueue). Reconnection starts
 * only from that timer, which calls ReconnectAsync to rebuild the socket through ConnectAsync; the
 * timer also sends keep-alive pings. Socket callbacks run on the library's threads: OnSocketOpen
 * sends the auth payload, and OnSocketMessage answers plain-text ping and pong itself. Every other
 * message goes on a queue that the loop hands to HandleMessage one at a time, to be dispatched by
 * its type field. The ping/pong timestamps and the _isClosing flag are shared by the timer, the
 * callbacks and the loop, and once Dispose sets _isClosing this class neither connects nor sends
 * again.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using log4net;
using Lanvero.POS.Class;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;

namespace Lanvero.POS.Helper
{
    public class MSocketHelper
    {
        private ILog _logger = LogManager.GetLogger(typeof(MSocketHelper));
        /// <summary>
        /// The status lines from ManageConnection go to this separately named logger, so log4net
        /// configuration can route or filter them apart from the main log.
        /// </summary>
        private ILog _pingPongLogger = LogManager.GetLogger("MSocketHelper.PingPong");
        private WebSocket _socket;
        private readonly object _stateLock = new object();
        
        /// <summary>
        /// Used as both the due time and the period of _reconnectTimer, in milliseconds. The 10, 30
        /// and 60 second thresholds in ManageConnection are therefore checked only once per second.
        /// </summary>
        private int _reconnectTimerInterval = 1000; // 1초
        /// <summary>
        /// Read anew on each access, switching on MSingleton.IsDevelopment. Connect and
        /// OnSocketOpen stop when the value is null or empty.
        /// </summary>
        private string SocketToken
        {
            get { return MSingleton.IsDevelopment ? MSingleton.CfgHelper.GetString("WebSocket.Development.Token") : MSingleton.CfgHelper.GetString("WebSocket.Production.Token"); }
        }

        // 다중 동시실행 방지 & 큐에 저장 및 스레드에서 처리
        private readonly ConcurrentQueue<string> _messageQueue = new ConcurrentQueue<string>();
        /// <summary>
        /// Cancels the ProcessQueue loop started in the constructor. Dispose cancels it and then
        /// drops the reference.
        /// </summary>
        private CancellationTokenSource _workerCts = new CancellationTokenSource();

        // 연결 상태
        private bool _isClosing;
        /// <summary>
        /// Created lazily by GetCancellationTokenSource, and cancelled and cleared by Dispose.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private Timer _reconnectTimer;
        private readonly object _reconnectLock = new object();
        /// <summary>
        /// Volatile so the timer thread sees the reset that ReconnectAsync makes in its finally on
        /// a pool thread. It is set and cleared under _reconnectLock, so at most one ReconnectAsync
        /// runs at a time. It also makes Disconnect return early.
        /// </summary>
        private volatile bool _isReconnecting;

        /// <summary>
        /// Drives the 60-second liveness check in ManageConnection. It is refreshed by any ping
        /// frame or plain-text ping from the server, and reset on open and in StartTimer.
        /// </summary>
        private DateTime _lastReceivePingTime = DateTime.MinValue;   // "연결 살아있나" 체크 시간
        private DateTime _lastReceivePongTime = DateTime.MinValue;   // pong 수신 시간 (참고용)   
        /// <summary>
        /// Sets both the 10-second ping interval and the 30-second limit on a socket stuck in
        /// Connecting. Both are measured from the last successful ping send or from the reset in
        /// OnSocketOpen or StartTimer, not from when connecting began.
        /// </summary>
        private DateTime _lastSendPingTime = DateTime.MinValue;      // ping 전송 시간 (참고용)

        // 속성
        public bool IsConnected
        {
            // An Open socket only counts while Dispose has not started. If reading ReadyState
            // throws, the catch returns false, so Send and SendPingMessage get a plain false from
            // here instead of an exception.
            get
            {
                try
                {
                    return _socket != null && _socket.ReadyState == WebSocketState.Open && !_isClosing;
                }
                catch
                {
                    return false;
                }
            }
        }

        public bool IsConnecting
        {
            // Reflects the handshake in progress. The library's Connect in ConnectAsync blocks
            // until the handshake ends, so this state is mostly seen from other threads during
            // that wait.
            get
            {
                try
                {
                    return _socket != null && _socket.ReadyState == WebSocketState.Connecting && !_isClosing;
                }
                catch
                {
                    return false;
                }
            }
        }

        public bool IsDisconnected
        {
            // Errs toward true: a null socket, a closed socket, a Dispose in progress or a
            // throwing ReadyState all count as disconnected. Closing is not included here; see
            // IsDisconnecting.
            get
            {
                try
                {
                    return _socket == null || _socket.ReadyState == WebSocketState.Closed || _isClosing;
                }
                catch
                {
                    return true;
                }
            }
        }

        public bool IsDisconnecting
        {
            // Also true for any existing socket once Dispose sets _isClosing, so IsDisconnected
            // and IsDisconnecting can both be true at the same moment.
            get
            {
                try
                {
                    return _socket != null && (_socket.ReadyState == WebSocketState.Closing || _isClosing);
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Static, so every instance shares one counter. ManageConnection writes a status line on
        /// every third tick, which is about every three seconds with a single instance.
        /// </summary>
        private static int _logCounter = 0;

        // 이벤트
        public event EventHandler<MRecievevArgs> WsReconnectEvent;
        // 강제 일시중지 (소켓 type 8): 메인 화면이 자동취소 일시정지 안내(36)를 띄웁니다
        public event EventHandler<MRecievevArgs> ShopForcedPauseEvent;

        /// <summary>
        /// The timer starts here with a one-second due time, before Connect runs. ManageConnection
        /// therefore already starts connecting while UIdx may still be empty, and OnSocketOpen
        /// closes such a connection. The queue loop runs until _workerCts is cancelled or
        /// _isClosing is set.
        /// </summary>
        public MSocketHelper()
        {
            // 1초마다 연결 관리
            _reconnectTimer = new Timer(ManageConnection, null, _reconnectTimerInterval, _reconnectTimerInterval);
            Task.Run(() => ProcessQueue(_workerCts.Token), _workerCts.Token);
        }

        /// <summary>
        /// Returns the current source and makes a new one when none exists or the old one was
        /// cancelled, so a caller never gets an already-cancelled token. Dispose both cancels and
        /// nulls the field, so a later call creates a fresh source.
        /// </summary>
        private CancellationTokenSource GetCancellationTokenSource()
        {
            if (_cancellationTokenSource == null || _cancellationTokenSource.IsCancellationRequested)
            {
                _cancellationTokenSource = new CancellationTokenSource();
            }
            return _cancellationTokenSource;
        }

        /// <summary>
        /// 소켓 연결
        /// </summary>
        public bool Connect()
        {
            // Connect does not open the socket itself. After checking _isClosing, UIdx and the
            // token, it only restarts the timer. If no socket is open, the next ManageConnection
            // tick, about one second later, starts ReconnectAsync. A true result therefore means
            // the attempt was scheduled, not that the connection is up.
            if (_isClosing)
                return false;

            // Socket에 사용되는 Token과 UIdx(sp_mb_idx)의 Null 체크
            if (string.IsNullOrEmpty(MUserInfo.UIdx))
            {
                _logger.Error("Connect 실패: MUserInfo.UIdx가 null 또는 빈 값입니다");
                return false;
            }

            if (string.IsNullOrEmpty(SocketToken))
            {
                _logger.Error("Connect 실패: SocketToken이 null 또는 빈 값입니다");
                return false;
            }

            _logger.Info("WebSocket 연결 시작 - sp_mb_idx: " + MUserInfo.UIdx);
            StartTimer();
            return true;
        }

        /// <summary>
        /// 싸인 인 후 타이머 시작(웹 소켓은 로그인 시 회원 번호가 필요하기 때문에)
        /// </summary>
        public void StartTimer()
        {
            // Change resets both the due time and the period, so this also resumes a timer stopped
            // by the -1001 authentication reply in HandleMessage. Resetting all three timestamps
            // keeps the 60-second ping timeout and the 30-second Connecting limit from firing on
            // values left over from an earlier session. It must not be called after Dispose, which
            // nulls _reconnectTimer.
            _reconnectTimer.Change(_reconnectTimerInterval, _reconnectTimerInterval);
            
            // 웹소켓 시간 필드들 초기화
            _lastReceivePingTime = DateTime.Now; // 연결 시작 시점 기준
            _lastReceivePongTime = DateTime.Now; // 연결 시작 시점 기준
            _lastSendPingTime = DateTime.Now;    // 연결 시작 시점 기준
        }

        /// <summary>
        /// 비동기 연결
        /// </summary>
        public async Task<bool> ConnectAsync()
        {
            // Always builds a new WebSocket instead of reusing the old one. Handlers are removed
            // from the old socket before Close, so its close does not reach OnSocketClose. The
            // result is false on any exception, when Dispose starts during the wait, or when the
            // socket is not Open within about two seconds (20 polls of 100 ms) after Connect
            // returns.
            try
            {
                if (_isClosing) return false;

                // 기존 WebSocket이 있으면 정리 후 무조건 재생성
                if (_socket != null)
                {
                    try
                    {
                        _socket.OnOpen -= OnSocketOpen;
                        _socket.OnMessage -= OnSocketMessage;
                        _socket.OnClose -= OnSocketClose;
                        _socket.OnError -= OnSocketError;

                        if (_socket.ReadyState == WebSocketState.Open || _socket.ReadyState == WebSocketState.Connecting)
                        {
                            _socket.Close();
                        }
                    }
                    catch
                    {
                        // 무시
                    }

                    _socket = null;
                }

                _socket = new WebSocket(Define.SocketUrl);
                _socket.WaitTime = TimeSpan.FromSeconds(20); // 20초 대기 시간
                // EmitOnPing makes the library raise OnMessage for incoming ping frames, which
                // lets OnSocketMessage refresh _lastReceivePingTime from them.
                _socket.EmitOnPing = true; // 서버 ping 수신

                _socket.OnOpen += OnSocketOpen;
                _socket.OnMessage += OnSocketMessage;
                _socket.OnClose += OnSocketClose;
                _socket.OnError += OnSocketError;

                // The library's Connect is synchronous, so it runs on a pool thread and is
                // awaited. OnSocketOpen may already have run by the time it returns.
                await Task.Run(() => _socket.Connect());

                // 연결 상태 확인
                for (int i = 0; i < 20 && !_isClosing; i++)
                {
                    // The null-conditional covers Dispose clearing _socket while this loop waits.
                    if (_socket?.ReadyState == WebSocketState.Open)
                    {
                        return true;
                    }
                    await Task.Delay(100);
                }

                return false;
            }
            catch (Exception ex)
            {
                _logger.Error($"연결 실패: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 연결 해제
        /// </summary>
        private void Disconnect()
        {
            // Returns at once while ReconnectAsync is running, so it cannot null _socket
            // underneath ConnectAsync. Unlike Dispose, it leaves _isClosing false and the timer
            // running, so the next ManageConnection tick sees the null socket and reconnects.
            if (_isReconnecting) return; // 재연결 중이면 연결 해제 불가

            try
            {
                if (_socket != null)
                {
                    _logger.Info("WebSocket 연결 해제");

                    try
                    {
                        _socket.OnOpen -= OnSocketOpen;
                        _socket.OnMessage -= OnSocketMessage;
                        _socket.OnClose -= OnSocketClose;
                        _socket.OnError -= OnSocketError;

                        if (_socket.ReadyState == WebSocketState.Open || _socket.ReadyState == WebSocketState.Connecting)
                        {
                            _socket.Close();
                        }
                    }
                    catch { }

                    _socket = null;
                }
            }
            catch (Exception ex)
            {
                _logger.Error($"연결 해제 중 예외: {ex.Message}");
            }
        }

        #region WebSocket 이벤트
        /// <summary>
        /// 소켓 연결 시
        /// </summary>
        private void OnSocketOpen(object sender, EventArgs e)
        {
            // Runs on the library's thread once the handshake succeeds. The first frame sent is
            // the JSON object {data:{token, sp_mb_idx}} built from SocketToken and UIdx, and a
            // -1001 resultCode reply to it is handled in HandleMessage. Because log starts
            // non-empty, the finally writes a line even when an empty value closes the socket. The
            // auth suffix is appended only after Send returns.
            string log = "WebSocket Open Success";
            try
            {
                if (_socket != null && _socket.ReadyState == WebSocketState.Open)
                {
                    // 인증에 필요한 값 확인
                    if (string.IsNullOrEmpty(MUserInfo.UIdx))
                    {
                        _logger.Error("MUserInfo.UIdx가 null 또는 빈 값입니다 - 연결 종료");
                        _socket.Close();
                        return;
                    }

                    if (string.IsNullOrEmpty(SocketToken))
                    {
                        _logger.Error("SocketToken이 null 또는 빈 값입니다 - 연결 종료");
                        _socket.Close();
                        return;
                    }

                    // 인증 데이터 전송
                    string authData = new JavaScriptSerializer().Serialize(new { data = new { token = SocketToken, sp_mb_idx = MUserInfo.UIdx } });
                    _logger.Info("인증 데이터 전송: idx = " + MUserInfo.UIdx);
                    _socket.Send(authData);
                    log += " & Auth Data Send Success";

                    // 연결 직후 읽기 시간 갱신(최초 타임아웃 방지)
                    _lastReceivePingTime = DateTime.Now;
                    _lastReceivePongTime = DateTime.Now;
                    _lastSendPingTime = DateTime.Now;
                } 
            }
            catch (Exception ex)
            {
                _logger.Error($"연결 이벤트 처리 중 예외: {ex.Message}");
            }
            finally
            {
                if (log.IsNotEmpty())
                {
                    _logger.Info(log);
                }
            }
        }

        /// <summary>
        /// 소켓 메시지 수신
        /// </summary>
        private void OnSocketMessage(object sender, MessageEventArgs e)
        {
            // Runs on the library's receive thread and does no parsing. Ping frames and plain-text
            // ping or pong are handled inline, and every other non-empty text is queued. Since
            // ProcessQueue is the only consumer of this FIFO queue, messages are handled in
            // arrival order on one thread.
            try
            {
                // ping 프레임은 WebSocket 레벨에서 처리되므로 시간만 갱신
                if (e.IsPing)
                {
                    _lastReceivePingTime = DateTime.Now;
                    return; // ping 프레임은 여기서 종료
                }

                // 실제 서버에서 보내는 "ping" 메시지 처리
                if (!string.IsNullOrEmpty(e.Data))
                {
                    // trim과 대소문자 구분 없이 처리
                    if (e.Data != null && e.Data.Trim().ToLower() == "ping")
                    {
                        _lastReceivePingTime = DateTime.Now; // ping 받은 시간 업데이트
                        SendPong(); // 즉시 pong 응답
                        return; // ping 메시지는 JSON 파싱하지 않음
                    }

                    // trim과 대소문자 구분 없이 처리
                    if (e.Data != null && e.Data.Trim().ToLower() == "pong")
                    {
                        _lastReceivePongTime = DateTime.Now; // pong 받은 시간 업데이트
                        return; // pong 메시지는 JSON 파싱하지 않음
                    }

                    // 다른 모든 메시지는 큐에 추가
                    _messageQueue.Enqueue(e.Data);
                    _logger.Info($"메시지 수신: {e.Data}");
                }
            }
            catch (WebSocketException wsEx)
            {
                _logger.Error("WebSocket 프로토콜 예외 (타이머에서 재연결 처리)", wsEx);
            }
            catch (Exception ex)
            {
                _logger.Error("WebSocket 메시지 처리 중 예외 발생", ex);
            }
        }

        /// <summary>
        /// 소켓 종료 시
        /// </summary>
        private void OnSocketClose(object sender, CloseEventArgs e)
        {
            // 소켓 종료 코드를 해석하여 로깅
            string closeReason = "";
            // Only logs. Known close codes get a description, and any other code, such as 4000,
            // gets the default text with the number in it. Reconnection is left to
            // ManageConnection, which sees the Closed state on its next tick.
            switch (e.Code)
            {
                case 1000: closeReason = "정상 종료"; break;
                case 1001: closeReason = "엔드포인트 종료"; break;
                case 1002: closeReason = "프로토콜 에러"; break;
                case 1003: closeReason = "지원되지 않는 데이터"; break;
                case 1006: closeReason = "비정상 종료 (네트워크 문제)"; break;
                case 1011: closeReason = "서버 내부 에러"; break;
                default: closeReason = $"알 수 없는 코드 ({e.Code})"; break;
            }

            _logger.Info($"WebSocket 연결이 종료되었습니다. Code: {e.Code} ({closeReason}), Reason: {e.Reason}");

            // 비정상 종료 감지 - 타이머에서 자동 재연결 처리
            if (e.Code == 1006 || e.Code == 1002 || e.Code == 1011)
            {
                _logger.Info($"비정상 종료 감지 - Code: {e.Code} (타이머에서 재연결 처리)");
            }
        }

        /// <summary>
        /// 소켓 에러 시
        /// </summary>
        private void OnSocketError(object sender, ErrorEventArgs e)
        {
            // Classifies the exception by substrings of its lowercased message, checked in order,
            // so the first match wins. For example, "Connection timeout" contains "connection" and
            // is reported as a network error, not a timeout. The bare "io" also matches words such
            // as "operation". Every branch only logs, and ManageConnection detects a dead socket
            // through ReadyState.
            string errorDetails = "일반 에러";
            bool isFatalError = false;

            // 구체적인 에러 타입 확인
            if (e.Exception != null)
            {
                string exceptionMessage = e.Exception.Message?.ToLower() ?? "";

                if (exceptionMessage.Contains("frame cannot be read") ||
                    exceptionMessage.Contains("connection") ||
                    exceptionMessage.Contains("network"))
                {
                    errorDetails = "네트워크/연결 에러";
                    isFatalError = true;
                }
                else if (exceptionMessage.Contains("timeout"))
                {
                    errorDetails = "타임아웃 에러";
                    isFatalError = true;
                }
                else if (exceptionMessage.Contains("io") || exceptionMessage.Contains("socket"))
                {
                    errorDetails = "소켓 IO 에러";
                    isFatalError = true;
                }
            }

            _logger.Error($"WebSocket {errorDetails} 발생: {e.Message}", e.Exception);

            // 심각한 에러는 타이머에서 자동 재연결 처리
            if (isFatalError)
            {
                _logger.Warn($"{errorDetails} 감지 (타이머에서 재연결 처리)");
                return;
            }

            // 이외의 경우 연결 종료 (타이머에서 처리됨)
            _logger.Warn("복구 불가능한 에러 - 연결 종료");
        }

        /// <summary>
        /// 재연결 이벤트 전달
        /// </summary>
        private void OnWsReconnectEvent(object sender, MRecievevArgs e)
        {
            // Copies only Data into a new args object and raises WsReconnectEvent through
            // InvokeOnUIThread. Subscribers run on the first open form's thread when such a form
            // exists.
            InvokeOnUIThread(WsReconnectEvent, new MRecievevArgs() { Data = e.Data });
        }
        #endregion WebSocket 이벤트

        #region 큐
        /// <summary>
        /// 웹소켓 연결 관리 - 1초마다 비동기 처리
        /// </summary>
        /// <param name="state"></param>
        private void ManageConnection(object state)
        {
            // Timer callback on a pool thread, run every second. System.Threading.Timer does not
            // wait for a previous callback to finish, so the reconnect work is pushed to Task.Run,
            // and _isReconnecting keeps attempts from overlapping.
            if (_isClosing) return;

            try
            {
                // 시간 계산 및 상태 로깅
                DateTime now = DateTime.Now;
                // If the last server ping arrived 61 seconds ago, receivePingTimeoutSeconds is 61,
                // which is over 60, so an Open socket is rebuilt. At 59 seconds nothing happens.
                double receivePingTimeoutSeconds = (now - _lastReceivePingTime).TotalSeconds;
                // This also serves as the age of a Connecting socket. A socket still Connecting
                // more than 30 seconds after the last ping send or reset is treated like a closed
                // one and rebuilt.
                double sendPingIntervalSeconds = (now - _lastSendPingTime).TotalSeconds;

                _logCounter++;
                if (_logCounter >= 3)
                {
                    _logCounter = 0;
                    // The status line includes the socket state, the reconnect flag and the
                    // seconds since the last received ping, rounded to whole seconds.
                    _pingPongLogger.Info($"상태: {_socket?.ReadyState} | 재연결중: {_isReconnecting} | Ping타임아웃: {receivePingTimeoutSeconds:F0}초");
                }

                // 연결 상태 확인
                // 문제가 된 상태들을 모두 커버
                bool needsReconnect = _socket == null ||
                                     _socket.ReadyState == WebSocketState.Closed ||
                                     _socket.ReadyState == WebSocketState.Closing ||
                                     (_socket.ReadyState == WebSocketState.Connecting &&
                                      sendPingIntervalSeconds > 30); // 30초 이상 Connecting 상태면 강제 재연결

                // Ping 타임아웃 체크
                if (_socket?.ReadyState == WebSocketState.Open && receivePingTimeoutSeconds > 60)
                {
                    // This is the only reconnect trigger that catches a socket the library still
                    // reports as Open while the server has gone silent.
                    _logger.Warn($"Ping 타임아웃 ({receivePingTimeoutSeconds:F0}초) - 재연결 필요");
                    needsReconnect = true;
                }

                // The unlocked read of the volatile flag skips the lock on most ticks. The
                // re-check inside the lock lets only one of two overlapping callbacks set the
                // flag. Pings go out only on ticks that do not reconnect, and at most about every
                // 10 seconds.
                if (needsReconnect && !_isReconnecting)
                {
                    lock (_reconnectLock)
                    {
                        if (_isReconnecting) return;
                        _isReconnecting = true;
                    }

                    _logger.Info("Websocket Connect Start");
                    // ReconnectAsync clears _isReconnecting in its finally, also when ConnectAsync
                    // returns false, so a failed attempt is retried on the next tick.
                    Task.Run(ReconnectAsync);
                }
                else if (_socket?.ReadyState == WebSocketState.Open && sendPingIntervalSeconds >= 10)
                {
                    SendPingMessage();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("연결 관리 오류: " + ex.Message);
            }
        }

        /// <summary>
        /// Ping 메시지 전송
        /// </summary>
        private void SendPingMessage()
        {
            // 연결 해제 중이면 Ping 전송 중단
            if (_isClosing)
                return;

            // A control ping frame is tried first; if the library's Ping returns false, a
            // plain-text "ping" is sent instead. The timestamp moves only when one of them
            // succeeds, so after a failure ManageConnection calls this again on the next tick
            // instead of waiting 10 seconds.
            try
            {
                if (IsConnected && _socket != null)
                {
                    if (_socket.Ping())
                    {
                        _lastSendPingTime = DateTime.Now;
                    }
                    else if (Send("ping"))
                    {
                        _lastSendPingTime = DateTime.Now;
                    }
                }
            }
            catch (Exception ex)
            {
                // Disconnecting 상태에서는 에러 로깅 안 함 (정상적인 종료 과정)
                if (!_isClosing)
                {
                    _logger.Error("Ping 전송 실패: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// UI 스레드에서 이벤트 호출
        /// </summary>
        private void InvokeOnUIThread(EventHandler<MRecievevArgs> eventHandler, MRecievevArgs args)
        {
            // Uses the first entry of OpenForms as the UI thread anchor. BeginInvoke queues the
            // handler without waiting, so exceptions from the handler are caught inside the
            // lambda, not by the catches below. With no open form, the handler runs directly on
            // the calling thread, which is the queue worker or ReconnectAsync's pool thread.
            if (eventHandler == null) return;

            try
            {
                if (System.Windows.Forms.Application.OpenForms.Count > 0)
                {
                    var form = System.Windows.Forms.Application.OpenForms[0];
                    // A form being torn down cannot accept BeginInvoke, so the event is dropped
                    // with a warning instead of being queued.
                    if (form.IsDisposed || form.Disposing)
                    {
                        _logger.Warn("메인 폼이 해제되어 이벤트 호출을 건너뜀");
                        return;
                    }

                    if (form.InvokeRequired)
                    {
                        form.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                eventHandler(this, args);
                            }
                            catch (Exception ex)
                            {
                                _logger.Error("UI 이벤트 핸들러 실행 중 예외 발생", ex);
                            }
                        }));
                    }
                    else
                    {
                        eventHandler(this, args);
                    }
                }
                else
                {
                    _logger.Info("UI 폼이 없어 백그라운드에서 이벤트 실행");
                    eventHandler(this, args);
                }
            }
            catch (ObjectDisposedException)
            {
                _logger.Warn("UI 컨트롤이 해제되어 이벤트 호출 실패");
            }
            catch (InvalidOperationException ex)
            {
                _logger.Error("UI 스레드 호출 중 InvalidOperation 예외", ex);
            }
            catch (Exception ex)
            {
                _logger.Error("UI 스레드 호출 중 예상치 못한 예외 발생", ex);
            }
        }

        /// <summary>
        /// 메시지 큐 처리
        /// </summary>
        private async Task ProcessQueue(CancellationToken token)
        {
            // A message is handled at once and the loop goes straight to the next one; only an
            // empty queue waits 100 ms, so a burst drains without delay. Cancelling the token ends
            // the Delay with OperationCanceledException, which exits the loop, and other
            // exceptions are logged while the loop continues. Because HandleMessage runs
            // synchronously here, a slow handler holds up every later message. Messages still
            // queued when _isClosing is set are left unhandled.
            while (!token.IsCancellationRequested && !_isClosing)
            {
                try
                {
                    string jsonMessage;
                    if (_messageQueue.TryDequeue(out jsonMessage))
                    {
                        HandleMessage(jsonMessage);
                        continue;
                    }

                    await Task.Delay(100, token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    _logger.Error("ProcessQueue 중 예외 발생", ex);
                }
            }
        }

        /// <summary>
        /// 메시지 처리
        /// </summary>
        private void HandleMessage(string jsonMessage)
        {
            // Filters in order: empty text, text not wrapped in braces (for example "hello" or a
            // JSON array), then objects with resultCode, which are server replies rather than
            // events, then objects without a type field. Only what remains is dispatched by type.
            try
            {
                JObject recv_data = null;

                // 빈 메시지나 null 메시지 처리
                if (string.IsNullOrEmpty(jsonMessage))
                {
                    _logger.Warn("빈 웹소켓 메시지 수신");
                    return;
                }

                // JSON 형태인지 확인 ({ 로 시작하고 } 로 끝나는지)
                string trimmedMessage = jsonMessage.Trim();
                if (!trimmedMessage.StartsWith("{") || !trimmedMessage.EndsWith("}"))
                {
                    _logger.Info($"JSON이 아닌 일반 텍스트 메시지 수신: {jsonMessage}");
                    return;
                }

                // JSON 파싱 시도
                recv_data = JObject.Parse(jsonMessage);

                // 서버 응답 메시지 처리 (resultCode가 있는 경우)
                if (recv_data["resultCode"] != null)
                {
                    string resultCode = recv_data["resultCode"].ToString();
                    string resultMsg = recv_data["resultMsg"]?.ToString() ?? "";

                    // Change(Infinite, Infinite) halts ManageConnection entirely, so neither
                    // reconnects nor pings happen until StartTimer runs again. Any other
                    // resultCode is only logged.
                    if (resultCode == "-1001")
                    {
                        _logger.Error($"인증 실패: {resultMsg} - 연결 종료");
                        // 인증 실패시 연결 종료 (같은 토큰으로 다시 붙지 않도록 다음 Connect까지 타이머 정지)
                        _reconnectTimer?.Change(Timeout.Infinite, Timeout.Infinite);
                        if (_socket != null && _socket.ReadyState == WebSocketState.Open)
                        {
                            _socket.Close();
                        }
                        return;
                    }

                    _logger.Info($"서버 응답: {resultCode} - {resultMsg}");
                    return;
                }

                // type 필드가 없는 경우 처리
                if (recv_data["type"] == null)
                {
                    _logger.Warn($"JSON에 'type' 필드가 없음: {jsonMessage}");
                    return;
                }

                // type 값을 안전하게 추출 (따옴표 제거)
                string messageType = recv_data["type"].ToString().Trim('"');

                // Types 3, 4 and 5 are recognised but trigger no action, and unknown types are
                // only logged. HandleShopDeliveryListUpdate and HandleShopStatusUpdate return
                // Tasks that are not awaited. Their API calls therefore complete after this loop
                // has moved on, and each handles its own exceptions.
                switch (messageType)
                {
                    case "ping":
                        // Ping 메시지는 서버 keep-alive 체크용
                        // pong 응답만 보내고 시간 갱신은 하지 않음
                        HandlePingMessage();
                        break;
                    case "1":
                        // 주문 신규(접수 요청 중)
                        HandleNewOrderMessage(jsonMessage, recv_data);
                        break;

                    case "2":
                        // 상점 주문 처리 시각화 - 배달 대행 접수 상태 변경
                        HandleDeliveryMessage(recv_data);
                        break;

                    case "3":
                        // 상점 주문 처리 시각화 - 상태
                        break;

                    case "4":
                        // 재출력 개념
                        break;

                    case "5":
                        // 대기번호
                        break;

                    case "6":
                        // 배달 대행 관리 업데이트
                        HandleShopDeliveryListUpdate();
                        break;

                    case "7":
                        // 사용자 배달 대행사 정보 삭제
                        HandleDeliveryCompanyDelete(recv_data);
                        break;

                    case "8":
                        // 강제 일시중지
                        HandleShopForcedPause(recv_data);
                        break;
                    case "9":
                        // 강제 정지
                        HandleShopForcedStop(recv_data);
                        break;
                    case "11":
                        // 상태값 업데이트
                        HandleShopStatusUpdate(recv_data);
                        break;
                    default:
                        _logger.Info($"Unhandled message type: {messageType}");
                        break;
                }
            }
            catch (JsonReaderException)
            {
                // JSON 파싱 실패는 조용히 처리 (일반 텍스트 메시지일 수 있음)
                _logger.Warn($"JSON 파싱 실패 (일반 텍스트 메시지일 수 있음), msg: {jsonMessage}");
            }
            catch (Exception ex)
            {
                _logger.Error("Error processing message in worker thread.", ex);
            }
        }

        /// <summary>
        /// ping 메시지 처리
        /// </summary>
        private void HandlePingMessage()
        {
            // Answers a JSON ping message with a JSON {"type":"pong"}, unlike OnSocketMessage,
            // which answers plain-text ping with plain "pong". Send returns false whenever the
            // socket is not Open, and that case is only logged. This path does not refresh
            // _lastReceivePingTime; only ping frames and plain-text ping do.
            try
            {
                // Ping 받은 시간 갱신은 OnSocketMessage에서만 처리 (이중 갱신 방지)

                // 서버의 "ping" 메시지에 "pong" 응답 보내기
                var pongMessage = new JObject
                {
                    ["type"] = "pong"
                };

                string jsonResponse = pongMessage.ToString();
                if (!Send(jsonResponse))
                {
                    _logger.Warn("pong 응답 전송 실패 - 웹소켓 연결 상태 확인 필요");
                }
            }
            catch (Exception ex)
            {
                _logger.Error("pong 응답 전송 중 예외 발생", ex);
            }
        }

        /// <summary>
        /// 상태값 변경
        /// </summary>
        /// <param name="recv_data"></param>
        private async Task HandleShopStatusUpdate(JObject recv_data)
        {
            // Ignores recv_data and reloads the whole shop list through cmk023_shop_list. It then
            // updates only shops already in Shop.ShopList, matched by Index == sp_idx, and skips
            // reply entries with no match; no shop is added or removed. IsOpen is true only for
            // the exact string SALE.
            try
            {
                // shop_list API 전체를 호출하여 모든 매장 상태 업데이트
                var result = await MSingleton.ApiRequest.cmk023_shop_list(MUserInfo.UIdx, "");

                if (result.success)
                {
                    // 응답의 각 매장에 대해 Shop 모델 업데이트
                    foreach (var item in result.data.list)
                    {
                        var shop = Shop.ShopList.FirstOrDefault(x => x.Index == item.sp_idx);
                        if (shop != null)
                        {
                            // 상태 업데이트
                            shop.IsOpen = item.sp_sale_status == "SALE";
                            shop.SaleStatusType = item.sp_sale_status_type;
                            shop.SaleStatusStartTime = MStringHelper.ToDateTime(item.sp_sale_status_start_time, "yyyy-MM-dd HH:mm:ss");
                            shop.SaleStatusEndTime = MStringHelper.ToDateTime(item.sp_sale_status_end_time, "yyyy-MM-dd HH:mm:ss");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("매장 상태 업데이트 중 예외 발생", ex);
            }
        }
        #endregion 큐

        #region 비동기 처리
        /// <summary>
        /// 연결 해제
        /// </summary>
        public void Dispose()
        {
            // Sets _isClosing first, so the timer, the queue loop, Send and ConnectAsync stop
            // before the socket is torn down. Handlers are removed before Close, so no close or
            // error event reaches this instance during shutdown. The timer field is nulled
            // afterwards, so StartTimer must not run after this.
            _logger.Info("WebSocket Disposing 시작");
            _isClosing = true;

            try
            {
                // 웹소켓 이벤트 정리 (완전한 리소스 해제)
                if (_socket != null)
                {
                    try
                    {
                        _socket.OnOpen -= OnSocketOpen;
                        _socket.OnMessage -= OnSocketMessage;
                        _socket.OnClose -= OnSocketClose;
                        _socket.OnError -= OnSocketError;

                        if (_socket.ReadyState == WebSocketState.Open || _socket.ReadyState == WebSocketState.Connecting)
                        {
                            _socket.Close();
                        }
                    }
                    catch { }
                    _socket = null;
                }

                // 리소스 정리
                _workerCts?.Cancel();
                _cancellationTokenSource?.Cancel();

                if (_reconnectTimer != null)
                {
                    _reconnectTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                    _reconnectTimer = null;
                }

                _workerCts = null;
                _cancellationTokenSource = null;
            }
            catch
            {
                // 무시
            }
            _logger.Info("WebSocket Disposing 완료");
        }

        /// <summary>
        /// 주문 상세 정보 로깅
        /// </summary>
        public void LogOrderDetail(CMK055 order)
        {
            // A null order writes a short line instead. The menu text joins every sb_name with ",
            // ", so names A, B, C become "A, B, C". An empty data_sub makes Aggregate throw
            // InvalidOperationException, which propagates to the caller's catch.
            if (order == null)
            {
                _logger.Info("빈 주문 데이터의 정보를 로깅하려 시도했습니다");
                return;
            }

            string log = $@"
                                    ================================================
                                    주문 매장 : {order.data.od_title} | {order.data.sp_idx}
                                    주문 번호 : {order.data.od_num} | {order.data.od_idx}
                                    주문 메뉴 : {order.data_sub.Select(x => x.sb_name).Aggregate((a, b) => a + ", " + b)}
                                    주문 시간 : {order.data.od_regdate}
                                    결제 시간 : {order.data.od_paydate}
                                    주문 회원 : {order.data.mb_id}
                                    주문 상태 : {order.data.od_status}
                                    배달 타입 : {order.data.od_delivery_type}
                                    주문 금액 : {order.data.od_amount}
                                    지번 주소 : {order.data.od_addr1}
                                    도로 주소 : {order.data.od_addr2}
                                    상세 주소 : {order.data.od_addr3}
                                    결제 방법 : {order.data.od_paymethod}
                                    결제 타입 : {order.data.od_pay_type}
                                    ================================================
                ";
            _logger.Info(log);
        }

        /// <summary>
        /// 메시지 전송 (안전한 버전)
        /// </summary>
        public bool Send(string message)
        {
            // Returns true once the library's Send returns without throwing. It returns false
            // while disposing, when the socket is not Open, or on an exception, and exceptions
            // during shutdown are not logged. Callers rely on the result: SendPingMessage moves
            // its timestamp only on true, and HandlePingMessage warns on false.
            if (_isClosing)
                return false;

            try
            {
                if (IsConnected && _socket != null)
                {
                    _socket.Send(message);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // 연결 해제 중일 때는 에러 로깅 안 함 (정상적인 종료 과정)
                if (!_isClosing)
                {
                    _logger.Error($"메시지 전송 실패: {ex.Message}");
                }
                return false;
            }
        }

        /// <summary>
        /// pong 메시지 전송
        /// </summary>
        private void SendPong()
        {
            // Send already returns false instead of throwing. _lastReceivePongTime is written
            // after the call whatever Send returned, and no decision in this class reads it.
            try
            {
                if (IsConnected && _socket != null)
                {
                    Send("pong"); // Send() 메서드 재사용
                    _lastReceivePongTime = DateTime.Now; // pong 보낸 시간 업데이트 (로깅용)
                }
            }
            catch (Exception ex)
            {
                // 전송 실패시 로그만 (타이머에서 재연결 처리)
                _logger.Error($"Pong 전송 실패: {ex.Message}");
            }
        }

        /// <summary>
        /// 연결 상태 처리
        /// </summary>
        private void BeginConnectSocket()
        {
            // Calls the library's blocking Connect on the current socket directly, without the
            // null check, handler setup or polling that ConnectAsync does.
            _socket.Connect();
        }

        /// <summary>
        /// Entered only from ManageConnection after it has set _isReconnecting. The finally clears
        /// the flag under the same lock in every outcome, so the timer can try again on its next
        /// tick. WsReconnectEvent is raised only when ConnectAsync reports an Open socket.
        /// </summary>
        private async Task ReconnectAsync()
        {
            try
            {
                bool reconnected = await ConnectAsync();
                if (reconnected)
                {
                    OnWsReconnectEvent(this, new MRecievevArgs() { Data = "연결 완료" });
                }
                else
                {
                    _logger.Warn("연결 실패");
                }
            }
            finally
            {
                lock (_reconnectLock)
                {
                    _isReconnecting = false;
                }
            }
        }
        #endregion 비동기 처리

        /// <summary>
        /// Handles type 1 by deserialising the whole message as CMK055 and matching od_num against
        /// MOrderList.OrderList. For a known order, the pair of current and incoming status decides
        /// the action. For example, current 2 with incoming 3 updates the order, writes an alarm
        /// entry and prints once if printing is on, while current 4 with incoming 3 is rejected.
        /// Pairs not handled, such as current 4 with incoming 4 or any status outside 1–5, leave
        /// the switch without a change.
        /// </summary>
        private void HandleNewOrderMessage(String originalData, JObject recv_data)
        {
            try
            {
                /*
                * 1. 주문정보를 저장한다.
                * 2. 동일한 주문번호가 있는지 확인한다. 
                * 3. 주문정보를 갱신한다.
                */

                CMK055 newOrder = JsonConvert.DeserializeObject<CMK055>(recv_data.ToString());

                var od_delivery_type = newOrder.data.od_delivery_type.ToInteger(); // 배달 타입 ( 0 = 픽업, 1 = 배달 )
                // Orders are matched by od_num here, while HandleDeliveryMessage looks them up by
                // od_idx through MOrderList.GetOrder.
                var existingOrder = MOrderList.OrderList.FirstOrDefault(x => x.data.od_num == newOrder.data.od_num);

                if (existingOrder != null)
                {
                    var cur_status = existingOrder.data.OdStatus.ToInteger();
                    var next_status = newOrder.data.OdStatus.ToInteger();

                    switch (cur_status)
                    {
                        case 1:
                        case 2:
                            
                            if (next_status == 1 || next_status == 2)
                            {
                                _logger.Info($"중복 된 주문이 접수되었습니다 [ 주문 번호 : {newOrder.data.od_num} ]");
                                return;
                            }

                            if (next_status == 3)
                            {
                                _logger.Info($"타 플랫폼에서 주문 접수 [ 주문 번호 : {existingOrder.data.od_num} ]");
                                MOrderList.UpdateOrder(existingOrder, newOrder);
                                MSingleton.ApiRequest.cmk108_alram_log_insert(existingOrder.data.od_num, existingOrder.data.od_idx, "주문이 접수되었습니다");

                                // 기존 주문이 이미 출력된 상태가 아닐 때에만 출력
                                if (MUserInfo.UsePrint && !existingOrder.IsPrinted)
                                {
                                    // IsPrinted is set only after PrintBillNew has actually run.
                                    // With PrintCount 0, nothing is printed and IsPrinted stays
                                    // false.
                                    _logger.Info($"주문 출력 [ 주문 번호 : {existingOrder.data.od_num} ]"); 
                                    if (MPrint.PrintCount != 0)
                                    {
                                        MPrintSetting.Instance.PrintBillNew(existingOrder, GoogleTimer.Instance.CurrentTime, false);
                                        existingOrder.IsPrinted = true;
                                    }
                                }

                                LogOrderDetail(existingOrder);
                                return;
                            }

                            if (next_status == 4)
                            {
                                _logger.Info($"주문 완료 [ od_num : {existingOrder.data.od_num} ]");
                                MOrderList.UpdateOrder(existingOrder, newOrder);
                                MSingleton.ApiRequest.cmk108_alram_log_insert(newOrder.data.od_num, newOrder.data.od_idx, "주문이 완료되었습니다");
                                LogOrderDetail(existingOrder);
                                return;
                            }

                            if (next_status == 5)
                            {
                                _logger.Info($"주문 취소 [ od_num : {existingOrder.data.od_num} ]");
                                MOrderList.UpdateOrder(existingOrder, newOrder);
                                MSingleton.ApiRequest.cmk108_alram_log_insert(newOrder.data.od_num, newOrder.data.od_idx, "주문이 취소되었습니다");
                                LogOrderDetail(existingOrder);
                                return;
                            }

                            break;
                        // An order already at 3 accepts a repeated 3 as an update without an alarm
                        // entry, unlike the 1/2 → 3 path, which writes one and may print.
                        case 3:
                            if (next_status == 1 || next_status == 2)
                            {
                                _logger.Info($"잘못 된 주문이 접수되었습니다(이미 진행중인 주문). [ 주문 번호 : {newOrder.data.od_num} ] [ 현재 주문 상태 : {existingOrder.data.OdStatus} ] [ 접수 주문 상태 : {newOrder.data.OdStatus} ]");
                                return;
                            }

                            if (next_status == 3)
                            {
                                _logger.Info($"주문 상태 업데이트 요청 [ 주문 번호 : {newOrder.data.od_num} ]");
                                MOrderList.UpdateOrder(existingOrder, newOrder);
                                LogOrderDetail(existingOrder);
                                return;
                            }

                            if (next_status == 4)
                            {
                                _logger.Info($"주문 완료 [ 주문 번호 : {newOrder.data.od_num} ]");
                                MOrderList.UpdateOrder(existingOrder, newOrder);
                                MSingleton.ApiRequest.cmk108_alram_log_insert(newOrder.data.od_num, newOrder.data.od_idx, "주문이 완료되었습니다");
                                LogOrderDetail(existingOrder);
                                return;
                            }

                            if (next_status == 5)
                            {
                                _logger.Info($"주문 취소 [ 주문 번호 : {newOrder.data.od_num} ]");
                                MOrderList.UpdateOrder(existingOrder, newOrder);
                                MSingleton.ApiRequest.cmk108_alram_log_insert(newOrder.data.od_num, newOrder.data.od_idx, "주문이 취소되었습니다");
                                LogOrderDetail(existingOrder);
                                return;
                            }

                            break;
                        case 4:
                        case 5:
                            // Ended orders (4 or 5) reject any move back to 1, 2 or 3. A change
                            // between 4 and 5, or a repeat, reaches the break and is ignored.
                            if (next_status == 1 || next_status == 2 || next_status == 3)
                            {
                                _logger.Info($"잘못 된 주문이 접수되었습니다(이미 종료 된 주문) [ 주문 번호 : {newOrder.data.od_num} ]");
                                return;
                            }

                            break;
                    }
                }
                else
                {
                    // An unseen od_num is always added, whatever its status. Only the alarm text
                    // depends on OdStatus, and a status other than 1–5 adds the order without an
                    // alarm entry.
                    MOrderList.AddOrder(newOrder);

                    if (newOrder.data.OdStatus == "1" || newOrder.data.OdStatus == "2")
                    {
                        MSingleton.ApiRequest.cmk108_alram_log_insert(newOrder.data.od_num, newOrder.data.od_idx, "주문이 들어왔습니다");
                    }
                    else if (newOrder.data.OdStatus == "3")
                    {
                        MSingleton.ApiRequest.cmk108_alram_log_insert(newOrder.data.od_num, newOrder.data.od_idx, "진행중인 주문이 들어왔습니다");
                    }
                    else if (newOrder.data.OdStatus == "4")
                    {
                        MSingleton.ApiRequest.cmk108_alram_log_insert(newOrder.data.od_num, newOrder.data.od_idx, "완료된 주문이 들어왔습니다");
                    }
                    else if (newOrder.data.OdStatus == "5")
                    {
                        MSingleton.ApiRequest.cmk108_alram_log_insert(newOrder.data.od_num, newOrder.data.od_idx, "취소된 주문이 들어왔습니다");
                    }

                    LogOrderDetail(newOrder);
                }
            }
            catch (Exception e)
            {
                _logger.Error("신규 주문 메시지 처리 중 예외 발생", e);
            }
        }

        /// <summary>
        /// Handles type 2 callbacks by checking od_num, od_idx and status in that order. The first
        /// empty one produces an error text from FormHelper.CallCenter and stops processing. The
        /// order is then found by od_idx, and status picks the update. Status 5 also sets the order
        /// status to 4, 99 passes an empty first argument with 99, 4 and 1 update directly, and 2
        /// stores the rider's arrival estimate. Any other status returns before the dor_status
        /// change notification.
        /// </summary>
        private void HandleDeliveryMessage(JObject recv_data)
        {
            try
            {
                CMK055 callback = JsonConvert.DeserializeObject<CMK055>(recv_data.ToString());
                string error = "";

                if (callback.data.od_num.IsEmpty())
                {
                    error = MSingleton.FormHelper.CallCenter("콜백신호 오류 - od_num없음");
                }
                else if (callback.data.od_idx.IsEmpty())
                {
                    error = MSingleton.FormHelper.CallCenter("콜백신호 오류 - od_idx없음");
                }
                else if (callback.data.status.IsEmpty())
                {
                    error = MSingleton.FormHelper.CallCenter("콜백신호 오류 - status없음");
                }

                if (error.IsNotEmpty())
                {
                    _logger.Info($"콜백신호 오류 [ 주문 번호 : {callback.data.od_num} ] {error}"); 
                    return;
                }

                var od_num = callback.data.od_num;  // 주문 번호
                var od_idx = callback.data.od_idx;  // 주문 인덱스
                var status = callback.data.status; // 배달 대행 상태

                var order = MOrderList.GetOrder(callback.data.od_idx);

                if (order == null)
                {
                    _logger.Info($"주문 번호 : {callback.data.od_num} 주문 데이터가 없습니다.");
                    return;
                }

                if (status == "5")
                {
                    order.UpdateDeliveryStatus("5");
                    MSingleton.ApiRequest.cmk108_alram_log_insert(callback.data.od_num, callback.data.od_idx, "배달 대행 완료되었습니다");
                    MOrderList.SetOrderStatus(callback.data.od_idx, "4");
                }
                else if (status == "99")
                {
                    order.UpdateDeliveryStatus("", "99");
                    MSingleton.ApiRequest.cmk108_alram_log_insert(callback.data.od_num, callback.data.od_idx, "배달 대행사 호출 취소되었습니다");
                }
                else if (status == "4")
                {
                    order.UpdateDeliveryStatus("4");
                    MSingleton.ApiRequest.cmk108_alram_log_insert(callback.data.od_num, callback.data.od_idx, "주문이 픽업되었습니다");
                }
                else if (status == "2")
                {
                    // With delivery received at 12:00 and rider_arrive_time at 12:25, the order
                    // stores 25 minutes counted from od_delivery_receive_time. The (int) cast
                    // truncates, so 24.9 minutes becomes 24. The alarm uses the distance from the
                    // current time instead: at 12:10 it says 15 minutes. Math.Abs keeps that
                    // number positive when the arrival time is already past.
                    if (callback.data.rider_arrive_time.IsNotEmpty())
                    {
                        DateTime arriveTime = MStringHelper.ToDateTime(callback.data.rider_arrive_time, "yyyy-MM-dd HH:mm:ss");
                        // 기사 도착 예정 시각(일시)을 주문 타일이 세는 분(배달 접수 시각부터)으로 저장
                        order.UpdateDeliveryStatus(status, (int)arriveTime.Subtract(order.data.od_delivery_receive_time.ToDateTime()).TotalMinutes);
                        DateTime now = GoogleTimer.Instance.CurrentTime;
                        TimeSpan ts = now.Subtract(arriveTime);
                        int minutes = Math.Abs((int)ts.TotalMinutes);
                        MSingleton.ApiRequest.cmk108_alram_log_insert(callback.data.od_num, callback.data.od_idx, "배차 " + minutes.ToString() + "분 예정");
                    }
                    else
                    {
                        order.UpdateDeliveryStatus(status, 0);
                        MSingleton.ApiRequest.cmk108_alram_log_insert(callback.data.od_num, callback.data.od_idx, "기사님이 곧 도착할 예정입니다");
                    }
                }
                else if (status == "1")
                {
                    // Only the log message differs between a dor_status above 1 and one that is
                    // not. UpdateDeliveryStatus(status, 0) runs in both cases.
                    if (order.data.dor_status.ToInteger() > 1)
                    {
                        _logger.Info($"배달 대행 상태가 접수 상태로 변경되었습니다 [ 주문 번호 : {callback.data.od_num} ]"); 
                    }
                    else
                    {
                        _logger.Info($"[배달 대행 접수 완료 [ 주문 번호 : {callback.data.od_num} ]"); 
                    }
                    order.UpdateDeliveryStatus(status, 0);
                }
                else
                {
                    _logger.Info($"잘못 된 배달 대행 상태 [ 주문 번호 : {callback.data.od_num} ]"); 
                    return;
                }
                // 메인 화면에 열린 주문 상세도 배달 대행 상태를 따릅니다
                order.data.OnPropertyChanged("dor_status");
            }
            catch (Exception e)
            {
                _logger.Error("배달 대행 데이터 수신 중 예외 발생", e);
            }
        }
        /// <summary>
        /// Handles type 6 by replacing UserDeliveryList with the API result. The list is cleared
        /// only after a successful reply and then refilled item by item, so a failed call leaves
        /// the old list in place. IsMain is true only for exactly "Y".
        /// </summary>
        private async Task HandleShopDeliveryListUpdate()
        {
            try
            {
                var result = await MSingleton.ApiRequest.cmk101_shop_delivery_list();

                if (result.success)
                {
                    MDeliveryCompany.UserDeliveryList.Clear();
                    foreach (var item in result.data.list)
                    {
                        // 추가
                        var data = new MDeliveryCompany.Delivery
                        {
                            DslIndex = item.dsl_idx,
                            Name = item.dc_name,
                            Index = item.dc_idx,
                            Alias = item.dsl_alias,
                            IsMain = item.dsl_main == "Y",
                        };

                        MDeliveryCompany.UserDeliveryList.Add(data);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("상점 배달 리스트 업데이트 중 예외 발생", ex);
            }
        }

        /// <summary>
        /// Handles type 7 by removing the first entry whose Index equals data.dc_idx and whose
        /// DslIndex equals data.dsl_idx. With no match nothing changes. A missing data, dc_idx or
        /// dsl_idx throws in the indexer chain and is logged by the catch.
        /// </summary>
        private void HandleDeliveryCompanyDelete(JObject recv_data)
        {
            try
            {
                // 사용자 배달 대행사 정보 삭제 구조
                // { type : 7, data: { dc_idx, dsl_idx }}
                var dc_idx = recv_data["data"]["dc_idx"].ToString();
                var dsl_idx = recv_data["data"]["dsl_idx"].ToString();

                var item = MDeliveryCompany.UserDeliveryList.FirstOrDefault(x => x.Index == dc_idx && x.DslIndex == dsl_idx);

                if (item == null)
                    return;

                // 삭제
                MDeliveryCompany.UserDeliveryList.Remove(item);
            }
            catch (Exception ex)
            {
                _logger.Error("배달 대행사 삭제 중 예외 발생", ex);
            }
        }

        /// <summary>
        /// Handles type 8. The payload is deserialised as CMK121 first, so a payload that fails to
        /// fit is logged and ShopForcedPauseEvent is not raised. Subscribers receive the raw JSON
        /// text in Data, not the parsed object, and run on the UI thread when a form is open.
        /// </summary>
        private void HandleShopForcedPause(JObject recv_data)
        {
            try
            {
                // 강제 일시중지
                CMK121 data = JsonConvert.DeserializeObject<CMK121>(recv_data.ToString());
                InvokeOnUIThread(ShopForcedPauseEvent, new MRecievevArgs() { Data = recv_data.ToString() });
            }
            catch (Exception ex)
            {
                _logger.Error("매장 강제 일시중지 중 예외 발생", ex);
            }
        }

        /// <summary>
        /// Handles type 9 by deserialising the payload as CMK121; a payload that fails to
        /// deserialise is logged by the catch.
        /// </summary>
        private void HandleShopForcedStop(JObject recv_data)
        {
            try
            {
                // 강제 정지
                CMK121 data = JsonConvert.DeserializeObject<CMK121>(recv_data.ToString());

            }
            catch (Exception ex)
            {
                _logger.Error("매장 강제 정지 중 예외 발생", ex);
            }
        }
    }
}
