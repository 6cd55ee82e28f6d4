using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;

namespace Lanvero.POS.Helper
{
    /// <summary>
    /// 프로그램 중복 실행 방지: 먼저 실행된 프로그램이 로컬 포트를 잡고,
    /// 나중에 실행된 프로그램은 그 포트로 알린 뒤 종료합니다.
    /// </summary>
    public static class SingleInstance
    {
        // 먼저 실행된 창을 앞으로 불러오는 메시지 (WM_APP + 1)
        public static readonly int WM_SHOWFIRSTINSTANCE = 0x8001;

        private static readonly ILog _logger = LogManager.GetLogger(typeof(SingleInstance));

        private const int Port = 48231;
        private static TcpListener _listener;

        /// <summary>
        /// 먼저 실행된 프로그램이면 true 를 반환하고 다음 실행을 기다립니다.
        /// </summary>
        public static bool Start()
        {
            try
            {
                _listener = new TcpListener(IPAddress.Loopback, Port);
                _listener.Start();
            }
            catch (SocketException ex)
            {
                _logger.Info("먼저 실행된 프로그램이 포트를 잡고 있습니다: " + ex.Message);
                return false;
            }

            Task.Run(Listen);
            return true;
        }

        /// <summary>
        /// 먼저 실행된 프로그램에 창을 보여달라고 알립니다.
        /// </summary>
        public static void ShowFirstInstance()
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, Port);
                }
            }
            catch (SocketException ex)
            {
                _logger.Warn("먼저 실행된 프로그램에 알리지 못했습니다", ex);
            }
        }

        private static async Task Listen()
        {
            while (true)
            {
                try
                {
                    using (await _listener.AcceptTcpClientAsync())
                    {
                    }
                }
                catch (Exception ex)
                {
                    _logger.Info("중복 실행 대기 종료: " + ex.Message);
                    return;
                }

                // 첫 번째 폼(로그인 화면)의 WndProc 에 메시지를 전달
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault();
                form?.BeginInvoke(new Action(() =>
                {
                    var message = Message.Create(form.Handle, WM_SHOWFIRSTINSTANCE, IntPtr.Zero, IntPtr.Zero);
                    form.WindowTarget.OnMessage(ref message);
                }));
            }
        }
    }
}
