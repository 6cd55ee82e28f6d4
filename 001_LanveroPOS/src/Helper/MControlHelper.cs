using System.Reflection;
using System.Windows.Forms;

namespace Lanvero.POS.Helper
{
    public static class MControlHelper
    {
        /// <summary>
        /// 컨트롤의 더블 버퍼링을 켜서 깜빡임을 줄입니다.
        /// </summary>
        public static void SetDoubleBuffer(Control control)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, true, null);
        }
    }
}
