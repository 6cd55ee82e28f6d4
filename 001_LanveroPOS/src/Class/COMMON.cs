/*
 * Numeric popup load types for printer settings, kept together as one enum nested in COMMON.
 */
namespace POS
{
    public class COMMON
    {
        public enum PopUp_Load_Type
        {
            PRINTER_BILL_COUNT = 8,
            PRINTER_PORT = 9,
            PRINTER_CHIT_COUNT = 10,
            PRINTER_BAUD_RATE = 11,
            PRINTER_ARRANGEMENT = 18,
        }
    }
}
