/*
 * Event data carrying one received string in Data.
 */
using System;

namespace Lanvero.POS.Helper
{
    public class MRecievevArgs : EventArgs
    {
        public string Data { get; set; }
    }
}
