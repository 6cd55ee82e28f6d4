/*
 * Holds one printer's settings (serial or Windows connection details, receipt toggles, font sizes
 * and copy counts), with all configured printers kept in one static list shared process-wide.
 */
using System.Collections.Generic;

namespace Lanvero.POS.Data.Model
{
    public class MPrint
    {
        /// <summary>
        /// Static, so every MPrint sees the same list, and replacing it through the setter changes
        /// it for all readers.
        /// </summary>
        public static List<MPrint> PrintList { get; set; } = new List<MPrint>();
        /// <summary>
        /// Read from the list each time, so it follows adds and removals.
        /// </summary>
        public static int PrintCount { get { return PrintList.Count; } }
        public bool IsMain { get; set; }
        public string Name { get; set; } = "";
        public ConnectionType ConnectionType { get; set; }
        /// <summary>
        /// Both connection objects exist from construction whatever ConnectionType holds, so
        /// neither starts null.
        /// </summary>
        public PrinterSerial PrintSerial { get; set; } = new PrinterSerial();
        public PrinterWindows PrintWindows { get; set; } = new PrinterWindows();
        public bool PrintOrigin { get; set; }
        public bool PrintStoreDetail { get; set; }
        public uint TitleFontSize { get; set; } = 3;
        public uint AddressFontSize { get; set; } = 2;
        public uint PhoneNumberFontSize { get; set; } = 2;
        public uint RequestFontSize { get; set; } = 2;
        public uint MenuFontSize { get; set; } = 2;
        public uint OptionFontSize { get; set; } = 1;
        /// <summary>
        /// Both counts start at zero unless set.
        /// </summary>
        public uint ChitCount { get; set; }
        public uint BillCount { get; set; }


        public class PrinterSerial
        {
            public string Id { get; set; } = "";
            public string Port { get; set; } = "COM1";
            public uint BaudRate { get; set; } = 9600;
            public uint DataBits { get; set; } = 8;
            public uint StopBits { get; set; } = 1;
            public uint Parity { get; set; }
            public string FlowControl { get; set; } = "";
        }

        public class PrinterWindows
        {
            public string Id { get; set; } = "";
            public string PrinterName { get; set; } = "";
            public uint PaperWidth { get; set; } = 80;
        }
    }
}
