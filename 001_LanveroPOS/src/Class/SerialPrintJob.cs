/*
 * Holds one serial printer job: the target printer, the text to send, the order number, its
 * creation time and a retry count starting at zero.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Ports;
using log4net;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Class
{
	/// <summary>
	/// 시리얼 프린터 출력 작업
	/// </summary>
	public class SerialPrintJob
	{
		public MPrint Printer { get; set; }
		public string PrintData { get; set; }
		public string OrderNumber { get; set; }
		public DateTime CreatedTime { get; set; } = DateTime.Now;
		public int RetryCount { get; set; } = 0;
	}
}
