/*
 * Turns an order into receipt pages and sends them to every configured printer. Output goes either
 * as ESC/POS text over a serial port or as pages on a Windows printer. PrintBillNew builds, per
 * printer, ChitCount copies of the 전표 page followed by BillCount copies of the 계산서 page with
 * BillLines, then Print routes the page list by the printer's connection type. Each page is a list
 * of text/size pairs: SerialData flattens all pages into one command string for SerialPrint, while
 * WindowsPrint draws one page per PrintPage event. The test methods send a single fixed page
 * straight to one of the two paths, bypassing Print.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using log4net;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Class
{
    /// <summary>
    /// 영수증 출력 (시리얼 / 윈도우 프린터)
    /// </summary>
    public class MPrintSetting
    {
        private ILog _logger = LogManager.GetLogger(typeof(MPrintSetting));

        /// <summary>
        /// Shared instance; the class keeps no per-job state in fields, so one instance serves
        /// every call.
        /// </summary>
        public static MPrintSetting Instance { get; } = new MPrintSetting();

        // 시리얼 프린터의 한글 (EUC-KR)
        private static readonly Encoding SerialEncoding = Encoding.GetEncoding(949);

        private const string DoubleLine = "==========================================";
        private const string SingleLine = "------------------------------------------";

        /// <summary>
        /// 주문 출력: 프린터마다 전표 ChitCount 장, 계산서 BillCount 장
        /// </summary>
        public void PrintBillNew(CMK055 order, DateTime time, bool reprint)
        {
            // Iterates a copy of PrintList rather than the shared list itself. Each printer has
            // its own try block, so a failure on one printer is logged and the next printer still
            // prints.
            foreach (MPrint print in MPrint.PrintList.ToList())
            {
                try
                {
                    // All chits come first, then all bills. For example ChitCount 2 and BillCount
                    // 1 give [전표, 전표, 계산서], each page built separately with its kind in the title
                    // line. A count of zero yields no pages of that kind.
                    var pages = Enumerable.Repeat("전표", (int)print.ChitCount).Concat(Enumerable.Repeat("계산서", (int)print.BillCount))
                        .Select(kind => BillLines(order, time, reprint, print, kind)).ToList();
                    Print(print, pages, order.data.od_num);
                    _logger.Info($"주문 출력 완료 [ 주문 번호 : {order.data.od_num} ] {print.Name} 전표 {print.ChitCount}장, 계산서 {print.BillCount}장");
                }
                catch (Exception ex)
                {
                    _logger.Error($"주문 출력 오류 [ 주문 번호 : {order.data.od_num} ] {print.Name}", ex);
                }
            }
        }

        public void TestSerialPrint(MPrint print)
        {
            SerialPrint(new SerialPrintJob { Printer = print, PrintData = SerialData(new[] { TestLines(print) }), OrderNumber = "TEST" });
        }

        public void TestWindowsPrint(MPrint print)
        {
            WindowsPrint(print, new List<List<KeyValuePair<string, uint>>> { TestLines(print) }, "TEST");
        }

        public string[] GetSerialPorts()
        {
            return SerialPort.GetPortNames();
        }

        private void Print(MPrint print, List<List<KeyValuePair<string, uint>>> pages, string orderNumber)
        {
            // With no pages nothing is sent; WindowsPrint relies on this, since its first
            // PrintPage reads pages[0].
            if (pages.Count == 0)
            {
                return;
            }
            // Any connection type other than Serial goes to the Windows printer path.
            if (print.ConnectionType == ConnectionType.Serial)
            {
                SerialPrint(new SerialPrintJob { Printer = print, PrintData = SerialData(pages), OrderNumber = orderNumber });
            }
            else
            {
                WindowsPrint(print, pages, orderNumber);
            }
        }

        /// <summary>
        /// 테스트 출력 (PrinterAdd.GetMenu의 문구)
        /// </summary>
        private static List<KeyValuePair<string, uint>> TestLines(MPrint print)
        {
            // Sizes follow the same 1–3 scale as BillLines. The 합계금액 line uses size 2, and the
            // last line prints the printer's name so the output shows which printer produced it.
            return new List<KeyValuePair<string, uint>>
            {
                Line(DoubleLine, 1),
                Line("T E S T                입니다 ", 1),
                Line("T E S T                입니다 ", 1),
                Line("T E S T                입니다 ", 1),
                Line(DoubleLine, 1),
                Line("TEST                  합계금액", 2),
                Line(print.Name, 1),
            };
        }

        /// <summary>
        /// 전표 / 계산서 한 장의 줄과 글자 크기 (1 작게, 2 기본, 3 크게)
        /// </summary>
        private static List<KeyValuePair<string, uint>> BillLines(CMK055 order, DateTime time, bool reprint, MPrint print, string kind)
        {
            var data = order.data;
            int deliveryType = data.od_delivery_type.ToInteger();
            // Shop is matched by sp_idx and may be null; the origin and store-detail sections
            // below are skipped in that case.
            Shop shop = Shop.ShopList.FirstOrDefault(x => x.Index == data.sp_idx);
            var lines = new List<KeyValuePair<string, uint>>
            {
                Line($"[{kind}]" + (reprint ? " (재출력)" : ""), print.TitleFontSize),
                Line($"{MOrderList.GetOrderDeliveryTypeString(deliveryType)} 주문번호 {data.od_num}", print.TitleFontSize),
                Line($"주문 시간 : {data.od_regdate}", 1),
                Line($"접수 시간 : {time.ToDateTimeString()}", 1),
                Line(DoubleLine, 1),
            };
            // Only delivery types 1 and 9 print the address. od_addr2 is appended in parentheses
            // only when non-empty, e.g. addr1 "A", addr3 "B", addr2 "C" gives "주소 : A B (C)".
            if (deliveryType == 1 || deliveryType == 9)
            {
                lines.Add(Line($"주소 : {data.od_addr1} {data.od_addr3}" + (data.od_addr2.IsNotEmpty() ? $" ({data.od_addr2})" : ""), print.AddressFontSize));
            }
            lines.Add(Line($"연락처 : {data.od_hp}", print.PhoneNumberFontSize));
            lines.Add(Line($"요청사항 : {data.od_msg}", print.RequestFontSize));
            if (data.od_rider_memo.IsNotEmpty())
            {
                lines.Add(Line($"배달 요청 : {data.od_rider_memo}", print.RequestFontSize));
            }
            lines.Add(Line(SingleLine, 1));
            foreach (var item in order.data_sub)
            {
                lines.Add(Line($"{item.sb_name} x {item.sb_cnt}  {item.sb_price:n0}원", print.MenuFontSize));
                // A null option list prints no option lines; each option is indented under its
                // menu line, with its price formatted with thousands separators.
                lines.AddRange((item.option ?? new List<Option>()).Select(option => Line($"  - {option.sbl_group_name} : {option.sbl_name} (+{option.sbl_price.ToInteger():n0}원)", print.OptionFontSize)));
            }
            lines.Add(Line(SingleLine, 1));
            lines.Add(Line($"주문 금액 : {data.od_amount.ToInteger():n0}원", 2));
            lines.Add(Line($"배달팁 : {data.od_delivery_amount.ToInteger():n0}원", 2));
            // The five reductions are summed into one figure. For example coupon 1000 and point
            // 500, with the rest 0, give 1500, printed as "할인 : -1,500원". A total of zero omits
            // the line.
            int discount = data.od_coupon_amount.ToInteger() + data.od_point_amount.ToInteger() + data.od_packing_amount.ToInteger() + data.od_time_amount.ToInteger() + data.od_stemp_amount.ToInteger();
            if (discount != 0)
            {
                lines.Add(Line($"할인 : -{discount:n0}원", 2));
            }
            lines.Add(Line($"결제 금액 : {data.od_total_amount.ToInteger():n0}원 ({data.od_paymethod})", 2));
            // Origin is printed only when the printer enables it, the shop was found and the shop
            // has origin text.
            if (print.PrintOrigin && shop != null && shop.Origin.IsNotEmpty())
            {
                lines.Add(Line(SingleLine, 1));
                lines.Add(Line($"원산지 : {shop.Origin}", 1));
            }
            if (print.PrintStoreDetail && shop != null)
            {
                lines.Add(Line(SingleLine, 1));
                lines.Add(Line($"{shop.Name} ({shop.BusinessRegisterNumber})", 1));
                lines.Add(Line($"{shop.Address_1} {shop.Address_2}", 1));
                lines.Add(Line($"전화 : {shop.TelNumber}", 1));
            }
            return lines;
        }

        private static KeyValuePair<string, uint> Line(string text, uint size) => new KeyValuePair<string, uint>(text, size);

        /// <summary>
        /// ESC/POS: 장마다 가운데 정렬, 줄마다 글자 크기, 끝에 용지 자르기
        /// </summary>
        private static string SerialData(IEnumerable<List<KeyValuePair<string, uint>>> pages)
        {
            var sb = new StringBuilder();
            foreach (var page in pages)
            {
                sb.Append(MPrinterHelper.AlignCenter);
                foreach (var line in page)
                {
                    // The first ConvertFontSize argument becomes 2 only for size 3 and above, and
                    // the second for size 2 and above. So size 1 gives (1,1), 2 gives (1,2) and 3
                    // gives (2,2).
                    sb.Append(MPrinterHelper.ConvertFontSize(line.Value >= 3 ? 2 : 1, line.Value >= 2 ? 2 : 1));
                    sb.Append(line.Key);
                    sb.Append(MPrinterHelper.LineFeed);
                }
                // Resetting to (1,1) after the last line keeps the three feeds before the cut at
                // normal size.
                sb.Append(MPrinterHelper.ConvertFontSize(1, 1));
                sb.Append(MPrinterHelper.LineFeed + MPrinterHelper.LineFeed + MPrinterHelper.LineFeed);
                sb.Append(MPrinterHelper.PaperCut);
            }
            return sb.ToString();
        }

        private void SerialPrint(SerialPrintJob job)
        {
            var serial = job.Printer.PrintSerial;
            // A new port is opened for every job with the printer's stored port, baud rate,
            // parity, data bits and stop bits, and closed when the using block ends. Open or Write
            // failures propagate to the caller: PrintBillNew logs them, but the test methods do
            // not catch them.
            using (var port = new SerialPort(serial.Port, (int)serial.BaudRate, (Parity)serial.Parity, (int)serial.DataBits, (StopBits)serial.StopBits))
            {
                // The encoding is set before writing so Korean text is converted with the serial
                // code page instead of the port's default encoding.
                port.Encoding = SerialEncoding;
                port.Open();
                port.Write(job.PrintData);
            }
            // Logged only after the write returned without throwing.
            _logger.Info($"시리얼 출력 [ {job.OrderNumber} ] {job.Printer.Name} {serial.Port} {serial.BaudRate}");
        }

        /// <summary>
        /// 윈도우 프린터: 한 장이 한 페이지, 용지 폭(PaperWidth mm) 안에서 줄 바꿈
        /// </summary>
        private void WindowsPrint(MPrint print, List<List<KeyValuePair<string, uint>>> pages, string documentName)
        {
            // Converts PaperWidth from millimetres to hundredths of an inch, the default unit of
            // PrintPage graphics; e.g. 80 mm gives 80 / 25.4 × 100 ≈ 315.
            float width = print.PrintWindows.PaperWidth / 25.4f * 100;
            // Index of the page to draw next, shared by every PrintPage call of this document.
            int page = 0;
            using (var document = new PrintDocument { DocumentName = documentName })
            {
                document.PrinterSettings.PrinterName = print.PrintWindows.PrinterName;
                document.PrintPage += (s, e) =>
                {
                    float y = 0;
                    foreach (var line in pages[page])
                    {
                        // Size 1 draws at 8 pt, 2 at 10 pt and anything else at 14 pt, all in the
                        // font family of MSystemFont.nfont_m_14.
                        using (var font = new Font(MSystemFont.nfont_m_14.FontFamily, line.Value == 1 ? 8 : line.Value == 2 ? 10 : 14))
                        {
                            e.Graphics.DrawString(line.Key, font, Brushes.Black, new RectangleF(0, y, width, 1000));
                            // Advancing by the height measured at the same width accounts for
                            // wrapping, so a line that wraps onto two rows pushes the next line
                            // down by both rows.
                            y += e.Graphics.MeasureString(line.Key, font, (int)width).Height;
                        }
                    }
                    // Requests another PrintPage call until every page has been drawn; e.g. with 3
                    // pages the handler runs for indices 0, 1 and 2.
                    e.HasMorePages = ++page < pages.Count;
                };
                document.Print();
            }
            _logger.Info($"윈도우 프린터 출력 [ {documentName} ] {print.Name} {print.PrintWindows.PrinterName}");
        }
    }
}
