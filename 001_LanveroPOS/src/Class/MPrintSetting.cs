using System;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;

namespace Lanvero.POS.Class
{
    /// <summary>
    /// 영수증 출력 (시리얼 / 윈도우 프린터)
    /// </summary>
    public class MPrintSetting
    {
        public static MPrintSetting Instance { get; } = new MPrintSetting();

        public void PrintBillNew(CMK055 order, DateTime time, bool reprint)
        {
            // TODO: fill
        }

        public void TestSerialPrint(MPrint print)
        {
            // TODO: fill
        }

        public void TestWindowsPrint(MPrint print)
        {
            // TODO: fill
        }

        public string[] GetSerialPorts()
        {
            // TODO: fill
            return new string[0];
        }
    }
}
