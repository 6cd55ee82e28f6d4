/*
 * Starts the updater: it loads log4net settings from the application config, then runs PatchForm
 * on the STA thread until that form closes.
 */
using System;
using System.Windows.Forms;

using log4net.Config;

namespace Patcher
{
    static class Program
    {
        /// <summary>
        /// 업데이트 프로그램의 시작점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            XmlConfigurator.Configure();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new PatchForm());
        }
    }
}
