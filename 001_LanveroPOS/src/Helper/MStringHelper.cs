/*
 * Static wrappers that forward to string.IsNullOrEmpty and to the ToDateTime extension imported
 * from Lanvero.POS.Class.
 */
using System;
using Lanvero.POS.Class;

namespace Lanvero.POS.Helper
{
    public static class MStringHelper
    {
        public static bool IsNullOrEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static DateTime ToDateTime(string value, string format)
        {
            return value.ToDateTime(format);
        }
    }
}
