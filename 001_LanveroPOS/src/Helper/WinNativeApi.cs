/*
 * Flashes a form's taskbar button through the user32 FlashWindowEx call, and logs and skips the
 * flash when that library or its entry point cannot be loaded.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;

namespace Lanvero.POS.Helper
{
    /// <summary>
    /// Windows API 호출
    /// </summary>
    public static class WinNativeApi
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(WinNativeApi));

        /// <summary>
        /// Win32 flag values: 3 flashes both the caption and the taskbar button, and 12 keeps
        /// flashing until the window comes to the foreground; they are combined below as 15.
        /// </summary>
        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        /// <summary>
        /// Sequential layout keeps the native FLASHWINFO field order, and cbSize must carry this
        /// struct's own marshalled size, which is set below.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// 작업 표시줄의 창을 깜빡입니다. (Windows 가 아니면 아무것도 하지 않음)
        /// </summary>
        public static void FlashWindowEx(Form form)
        {
            try
            {
                // dwTimeout stays 0, which the API takes as the default cursor blink rate.
                var info = new FLASHWINFO
                {
                    cbSize = (uint)Marshal.SizeOf(typeof(FLASHWINFO)),
                    hwnd = form.Handle,
                    dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG,
                    uCount = 3,
                };
                FlashWindowEx(ref info);
            }
            catch (DllNotFoundException ex)
            {
                _logger.Info("창 깜빡임을 건너뜀 (user32 없음): " + ex.Message);
            }
            catch (EntryPointNotFoundException ex)
            {
                _logger.Info("창 깜빡임을 건너뜀 (FlashWindowEx 없음): " + ex.Message);
            }
        }
    }
}
