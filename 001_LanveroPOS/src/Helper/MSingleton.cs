using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Lanvero.POS.API;
using Lanvero.POS.Class;
using Lanvero.POS.Data;

namespace Lanvero.POS.Helper
{
    /// <summary>
    /// 프로그램 전체에서 공유하는 도우미 객체들
    /// </summary>
    public static class MSingleton
    {
        private static MSocketHelper _connect_manager;
        private static LanveroDB _lanvero_db;

        public static MCfgHelper CfgHelper { get; } = new MCfgHelper();
        public static MFormHelper FormHelper { get; } = new MFormHelper();
        public static MChatHelper ChatHelper { get; } = new MChatHelper();
        public static MApiUrls ApiUrls { get; } = new MApiUrls();
        public static MApiRequest ApiRequest { get; } = new MApiRequest();

        /// <summary>
        /// 웹소켓 연결 관리 (로그인 후 처음 사용할 때 생성)
        /// </summary>
        public static MSocketHelper ConnectManager
        {
            get
            {
                if (_connect_manager == null)
                {
                    _connect_manager = new MSocketHelper();
                }
                return _connect_manager;
            }
        }

        /// <summary>
        /// 실행 파일이 있는 폴더
        /// </summary>
        public static string ExecFolder => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 개발 서버 사용 여부
        /// </summary>
        public static bool IsDevelopment => CfgHelper.GetString("Environment.Is.Development").ToBoolean();

        /// <summary>
        /// 화면 크기 조정 방식 ("Dpi" 또는 "Font")
        /// </summary>
        public static string ScaleMode => CfgHelper.GetString("Environment.Auto.Scale.Mode");

        /// <summary>
        /// 이전 버전의 Access 설정 DB
        /// </summary>
        public static LanveroDB LanveroDB
        {
            get
            {
                if (_lanvero_db == null)
                {
                    _lanvero_db = new LanveroDB(ExecFolder, CfgHelper.GetString("Environment.Access.Data.Source"), CfgHelper.GetString("Environment.Access.Data.Password"));
                }
                return _lanvero_db;
            }
        }
    }

    /// <summary>
    /// 실행 파일 설정(App.config appSettings) 읽기
    /// </summary>
    public class MCfgHelper
    {
        public string GetString(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? "";
        }

        public int GetInteger(string key)
        {
            return GetString(key).ToInteger();
        }
    }

    /// <summary>
    /// 화면 공통 도우미
    /// </summary>
    public class MFormHelper
    {
        /// <summary>
        /// 고객센터 전화번호
        /// </summary>
        public string SupportCenter => MSingleton.CfgHelper.GetString("Support.Center.Tel");

        /// <summary>
        /// 안내 문구에 고객센터 연락처를 덧붙입니다.
        /// </summary>
        public string CallCenter(string msg)
        {
            return $"{msg}\r\n\r\n문제가 계속되면 고객센터({SupportCenter})로 문의해주세요.";
        }

        /// <summary>
        /// 폼을 주 화면의 작업 영역 가운데에 놓습니다.
        /// </summary>
        public void SetStartPosition(Form form)
        {
            var screen = Screen.PrimaryScreen.WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(screen.Left + (screen.Width - form.Width) / 2, screen.Top + (screen.Height - form.Height) / 2);
        }
    }

    /// <summary>
    /// 원격 지원, 상담 채팅, 배달대행 호출 방식
    /// </summary>
    public class MChatHelper
    {
        private readonly MWebHelper _web_helper = new MWebHelper();

        /// <summary>
        /// 원격 지원 페이지를 엽니다.
        /// </summary>
        public void RemoteHelper()
        {
            _web_helper.WebBrowserStart(MSingleton.CfgHelper.GetString("Web.Link.Remote.Url"));
        }

        /// <summary>
        /// 상담 채팅 페이지를 엽니다.
        /// </summary>
        public void ChattingHelper()
        {
            _web_helper.WebBrowserStart(MSingleton.CfgHelper.GetString("Web.Link.Chatting.Url"));
        }

        /// <summary>
        /// 대기 접수 없이 바로 출동 요청(sendOrder)하는 배달대행사인지 확인합니다.
        /// </summary>
        public bool IsSendOrder(string deliveryIndex)
        {
            return MSingleton.CfgHelper.GetString("Delivery.Send.Order.Index").Split(',').Select(x => x.Trim()).Contains(deliveryIndex);
        }
    }
}
