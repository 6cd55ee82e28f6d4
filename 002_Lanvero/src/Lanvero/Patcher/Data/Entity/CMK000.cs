/*
 * Pairs a result code and message with version fields, which stay null until assigned.
 */
namespace Lanvero.Patcher.Data.Entity
{
    public class CMKHeader
    {
        public string resultCode { get; set; }
        public string resultMsg { get; set; }
    }

    public class CMK000 : CMKHeader
    {
        public string versionCode = null;
        public string version = null;
    }
}
