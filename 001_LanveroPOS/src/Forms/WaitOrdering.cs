using System.Windows.Forms;

namespace Lanvero.POS.Forms
{
    /// <summary>
    /// 로그인 후 메인 화면 (주문 접수 대기)
    /// </summary>
    public partial class WaitOrdering : Form
    {
        public AlramDialog AlramLog { get; set; }

        public bool OrderAcceptDeliveryCheck { get; set; }

        public WaitOrdering(LoginForm loginForm)
        {
            // TODO: fill
        }

        public void ChangePrinterButtonText(string oldName, string newName)
        {
            // TODO: fill
        }
    }
}
