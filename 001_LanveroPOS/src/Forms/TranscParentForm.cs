/*
 * Builds a borderless black window at 60% opacity, hidden from the taskbar, that covers the
 * owner's bounds. With no owner it covers the primary screen's working area, dimming whatever lies
 * behind.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lanvero.POS.Forms
{
    /// <summary>
    /// 팝업 뒤에 깔리는 반투명 검은 배경
    /// </summary>
    public class TranscParentForm : Form
    {
        public TranscParentForm(Form owner)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            BackColor = Color.Black;
            Opacity = 0.6;
            StartPosition = FormStartPosition.Manual;
            Bounds = owner != null ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            Owner = owner;
        }
    }
}
