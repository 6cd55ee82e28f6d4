/*
 * A result holder with a bool result and result_text, not derived from CMKHeader.
 */
using Lanvero.POS.Class;

namespace Lanvero.POS.Data.Entity
{
    public class MFR001
    {
        public bool result;
        public string result_text;
    }
}
