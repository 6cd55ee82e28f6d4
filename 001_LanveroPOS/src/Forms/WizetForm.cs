/*
 * A borderless, always-on-top 120×120 window that shows a clickable image and, when clicked,
 * brings back a hidden form and hides itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanvero.POS.Properties;

namespace Lanvero.POS.Forms
{
    /// <summary>
    /// 로그인 화면을 최소화했을 때 바탕화면에 떠 있는 위젯
    /// </summary>
    public class WizetForm : Form
    {
        private readonly LoginForm _login_form;
        private readonly Form _restore_form;
        private readonly PictureBox _widget_image;

        /// <param name="loginForm">로그인 화면</param>
        /// <param name="restoreForm">위젯을 눌렀을 때 다시 보여줄 화면 (없으면 로그인 화면)</param>
        public WizetForm(LoginForm loginForm, Form restoreForm)
        {
            _login_form = loginForm;
            _restore_form = restoreForm;

            _widget_image = new PictureBox
            {
                Dock = DockStyle.Fill,
                Image = Resources.widget_120,
                SizeMode = PictureBoxSizeMode.StretchImage,
                Cursor = Cursors.Hand,
            };
            _widget_image.Click += WidgetImage_Click;

            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(255, 188, 47);
            ClientSize = new Size(120, 120);
            StartPosition = FormStartPosition.Manual;
            var screen = Screen.PrimaryScreen.WorkingArea;
            // Puts the widget 20 pixels in from the bottom-right corner of the primary screen's
            // working area. With the area's right edge at 1920, its bottom at 1040 and a width of
            // 120, it lands at (1780, 900).
            Location = new Point(screen.Right - Width - 20, screen.Bottom - Height - 20);
            Text = "해오름 접수";
            Controls.Add(_widget_image);
        }

        private void WidgetImage_Click(object sender, EventArgs e)
        {
            // A null restoreForm falls back to the login form.
            var form = _restore_form ?? _login_form;
            form.Show();
            // Show alone leaves a minimized form minimized, so the state is reset to Normal before
            // activating it.
            form.WindowState = FormWindowState.Normal;
            form.Activate();
            Hide();
        }
    }
}
