/*
 * Builds the WebSocket address the POS connects to and holds process-wide static flags for order
 * popups and forced shop pause or stop. The address is the configured prefix with a port appended
 * directly, so each prefix value must end right where the port number belongs.
 */
using System;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Class
{
    class Define
    {
        public static string SocketUrl
        {
            get
            {
                // Development mode always uses port 8099 on the test prefix, whatever the user
                // index is.
                if (MSingleton.IsDevelopment)
                    return $"{SocketUrlTestPrefix}{8099}";

                // UIdx 끝자리 기준으로 8200~8209 포트에 분산 접속, 실패 시 기본 포트
                string prefix = SocketUrlRealPrefix;
                const string basePort = "8090";

                var uIdx = Data.Model.MUserInfo.UIdx;
                if (string.IsNullOrEmpty(uIdx))
                    return prefix + basePort;

                try
                {
                    // Only the last character of UIdx is used. For example, "10047" gives '7' and
                    // the address becomes prefix plus 8207. A non-digit such as "A" makes
                    // int.Parse throw, and the catch falls back to 8090.
                    var lastChar = uIdx.Substring(uIdx.Length - 1);
                    var d = int.Parse(lastChar);
                    if (d < 0 || d > 9) return prefix + basePort;
                    return $"{prefix}{8200 + d}";
                }
                catch
                {
                    return prefix + basePort;
                }
            }
        }

        public static string SocketUrlRealPrefix => MSingleton.CfgHelper.GetString("WebSocket.Production.Prefix");
        public static string SocketUrlTestPrefix => MSingleton.CfgHelper.GetString("WebSocket.Development.Prefix");

        /// <summary>
        /// These defaults apply until other code assigns the properties. The two DateTime values
        /// start at DateTime.MinValue.
        /// </summary>
        public static bool IsReceiveOrderForcePopup { get; set; } = true;
        public static bool IsShowOrderPopup { get; set; } = false;
        public static bool IsShopForcedPause { get; set; } = false;
        public static bool IsShopForcedStop { get; set; } = false;
        public static DateTime ShopForcedPauseTime { get; set; } = DateTime.MinValue;
        public static DateTime ShopForcedPausePopupCloseTime { get; set; } = DateTime.MinValue;
    }
}
