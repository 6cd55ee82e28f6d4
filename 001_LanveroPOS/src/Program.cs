using System;
using System.Windows.Forms;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using log4net.Config;

namespace Lanvero.POS
{
    static class Program
    {
        /// <summary>
        /// 프로그램의 시작점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            XmlConfigurator.Configure();

            // 이미 실행 중이면 먼저 실행된 창을 앞으로 불러오고 종료
            if (!SingleInstance.Start())
            {
                SingleInstance.ShowFirstInstance();
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoginForm());
        }
    }
}
