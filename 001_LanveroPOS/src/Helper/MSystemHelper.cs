/*
 * Holds a shared log4net logger for system helpers and declares no other members.
 */
using System.Management;
using System.Net.NetworkInformation;
using log4net;

namespace Lanvero.POS.Helper
{
    public static class MSystemHelper
    {
        public static ILog Logger = LogManager.GetLogger(typeof(MSystemHelper));
    }
}
