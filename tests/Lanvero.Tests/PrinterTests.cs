/*
 * Drives the POS's printer settings and an accepted order's receipt through its real forms on the
 * UI thread, and checks each step on screen and by reloading the printers from the local database.
 * SerialPrinter starts socat to stand in for a serial device, and Received polls the file it
 * writes. MainWindowOf finds the main window a login opened, and OpenFrom, SetName and Save open,
 * fill and close PrinterAdd's popups. Clicks that show a popup modally are posted with
 * BeginInvoke, so the test thread stays free to wait for the popup. Each test's finally block
 * closes its windows, removes its printer, and stops socat before deleting the device link.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Lanvero.POS.Controls;
using Lanvero.POS.Data;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using Xunit;

namespace Lanvero.Tests
{
    /// <summary>
    /// Printers from the main window's 프린터 page (list, PrinterAdd settings through screens 7, 18, 10, 8, 11, 9, test print)
    /// and the receipt of an accepted order. A serial printer is one end of a pseudo-terminal made by socat, whose
    /// other end writes what came to a file; the Windows printer is the CUPS queue PDF (cups-pdf, output in ~/PDF).
    /// </summary>
    [Collection("pos")]
    public class PrinterTests
    {
        /// <summary>
        /// The shared fixture with the stub server; only the receipt test uses it, to create an
        /// order.
        /// </summary>
        private readonly PosFixture _pos;

        public PrinterTests(PosFixture pos)
        {
            _pos = pos;
            // Empties MessageBoxes before each test, so a later MessageBoxes.WaitFor cannot be met
            // by text left over from another test.
            MessageBoxes.Clear();
        }

        /// <summary>A serial printer on the given device; its bytes go to the returned file.</summary>
        private static Process SerialPrinter(string device, out string output)
        {
            // Fails at once with the reason, rather than by a later timeout, when the shim is not
            // preloaded; a missing LD_PRELOAD is read as empty.
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptymodem.so"), "Mono opens the pseudo-terminal only with stubs/SerialPrinter's shim preloaded: the README's test command");
            // The output file's path is in the folder StubFixture.NewFolder returns; socat creates
            // the file there.
            output = Path.Combine(StubFixture.NewFolder(), "printer-out");
            // -u copies one way only, from the pty that socat links at the device path into the
            // file. raw with echo=0 passes the POS's bytes through unchanged, and ignoreeof keeps
            // socat reading after the POS closes the port, so successive prints all land in the
            // same file.
            var socat = Process.Start(new ProcessStartInfo("socat", $"-u pty,raw,echo=0,link={device},ignoreeof CREATE:{output}") { UseShellExecute = false });
            // Polls every 100 ms until the link exists, failing once 5000 ms (50 tries) have
            // passed, so the POS never opens a port that is not there yet.
            for (int waited = 0; !File.Exists(device); waited += 100)
            {
                Assert.True(waited < 5000, "socat made no " + device);
                Thread.Sleep(100);
            }
            return socat;
        }

        /// <summary>What the serial printer has received once the expected text came the given times, read as the POS writes it (EUC-KR).</summary>
        private static string Received(string output, string expected, int times = 1)
        {
            // Starting empty makes Count 0, so the loop runs at least once whenever times is 1 or
            // more.
            string text = "";
            // Rereads the whole file every 200 ms until expected has appeared times times or 10000
            // ms have passed. On timeout it returns what it has, so the caller's asserts show the
            // bytes that did arrive.
            for (int waited = 0; waited < 10000 && Count(text, expected) < times; waited += 200)
            {
                Thread.Sleep(200);
                // A file socat has not created yet reads as empty instead of throwing.
                text = File.Exists(output) ? Encoding.GetEncoding(949).GetString(File.ReadAllBytes(output)) : "";
            }
            return text;
        }

        /// <summary>
        /// Counts non-overlapping occurrences: "a--b--c" split on "--" gives 3 pieces, so 2. Empty
        /// text gives one piece, so 0.
        /// </summary>
        private static int Count(string text, string part) => text.Split(new[] { part }, StringSplitOptions.None).Length - 1;

        /// <summary>
        /// Returns null when no bar button has exactly this text, so callers can both wait for a
        /// button to appear and check that one is gone.
        /// </summary>
        private static Button SettingsButton(WaitOrdering main, string text) =>
            Ui.Run(() => main.Controls.Find("pnSettingsBar", true)[0].Controls.OfType<Button>().FirstOrDefault(b => b.Text == text));

        /// <summary>
        /// Reads a non-public instance field declared on the owner's runtime type. GetField returns
        /// null for an unknown name, so a wrong name throws here.
        /// </summary>
        private static object Private(object owner, string field) => owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        /// <summary>The main window this login opened (a login of an earlier test may still be opening one).</summary>
        private static WaitOrdering MainWindowOf(LoginForm login)
        {
            WaitOrdering main = null;
            // Matching on the private _login_form keeps a main window opened by another login from
            // being picked, and LastOrDefault takes the last matching entry in OpenForms. The
            // assignment inside the condition hands the found form out of the wait.
            Ui.WaitFor(() => (main = Ui.Run(() => Application.OpenForms.OfType<WaitOrdering>().LastOrDefault(f => f.Visible && Private(f, "_login_form") == login))) != null);
            return main;
        }

        private static Control In(PrinterAdd settings, string name) => settings.Controls.Find(name, true)[0];

        /// <summary>
        /// Raises Click through Control's protected OnClick on the UI thread, because PictureBox
        /// and other non-button controls have no PerformClick.
        /// </summary>
        private static void ClickControl(Control control) =>
            Ui.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty }));

        /// <summary>Clicks a PrinterAdd button that opens a popup, and returns the popup showing the panel.</summary>
        private static PopUpScreen OpenFrom(PrinterAdd settings, string button, string panel)
        {
            // BeginInvoke queues the click, so Ui.Run returns at once; a direct PerformClick on
            // the UI thread would block until the modal popup closed.
            Ui.Run(() => settings.BeginInvoke(new Action(() => ((Button)In(settings, button)).PerformClick())));
            PopUpScreen popup = null;
            Ui.WaitFor(() => (popup = Ui.Opened(panel)) != null);
            return popup;
        }

        private static void SetName(PopUpScreen popup, string textBox, string name) => Ui.Run(() =>
        {
            var box = (TextBox)popup.Controls.Find(textBox, true)[0];
            // A left mouse-down at (5, 5) reaches the box before its text is set, as a user's
            // click would. The name test below treats an untouched hint as empty.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            box.Text = name;
        });

        private static void Save(PopUpScreen popup, string button)
        {
            // Waits until the popup hides and then requires OK, so a popup kept open by a
            // validation message fails the wait instead of passing silently.
            Ui.Click(popup, button);
            Ui.WaitFor(() => !popup.Visible);
            Assert.Equal(DialogResult.OK, popup.DialogResult);
        }

        private static MPrint Reloaded(string name)
        {
            // Reloads MPrint.PrintList from the database, so the lookup checks what was stored,
            // not objects the form still holds.
            Assert.True(DBClient.Instance.LoadUserPrinterSettings());
            // Null when no printer has the name; throws if two share it.
            return MPrint.PrintList.SingleOrDefault(x => x.Name == name);
        }

        [Fact]
        public void AddChangeTestPrintAndRemoveFromThePrinterPage()
        {
            // Each test links its own device path, so the two socat processes never clash.
            const string device = "/dev/ttyUSB91";
            var socat = SerialPrinter(device, out string output);
            var login = LoginTests.OpenLoginForm();
            try
            {
                LoginTests.LogIn(login);
                var main = MainWindowOf(login);
                Ui.Click(main, "btMenuPrinter");

                // + 프린터 추가 (7): the new printer gets its button
                Ui.Run(() => main.BeginInvoke(new Action(() => SettingsButton(main, "+ 프린터 추가").PerformClick())));
                PopUpScreen popup = null;
                Ui.WaitFor(() => (popup = Ui.Opened("printAddPop")) != null);
                SetName(popup, "tbxPrinterName", "주방");
                Save(popup, "button56");
                Ui.WaitFor(() => SettingsButton(main, "주방") != null);
                Assert.NotNull(Reloaded("주방"));

                // its settings in PrinterAdd
                Ui.Run(() => SettingsButton(main, "주방").PerformClick());
                // Clicking a printer's button hosts its PrinterAdd in pnSettingsHost; Single fails
                // if there is none or more than one.
                var settings = Ui.Run(() => main.Controls.Find("pnSettingsHost", true)[0].Controls.OfType<PrinterAdd>().Single());
                Assert.Equal("주방", Ui.Run(() => In(settings, "pName").Text));

                // rename (18): the page's button follows
                popup = OpenFrom(settings, "button143", "printerRenamePop");
                SetName(popup, "printerRenameSet", "카운터");
                Save(popup, "button114");
                Ui.WaitFor(() => SettingsButton(main, "카운터") != null);

                // chit count (10) 3, bill count (8) 7 on its second page, baud rate (11) 19200, port (9) the serial stand-in
                popup = OpenFrom(settings, "button144", "bilPop");
                ClickControl(Ui.Find<PictureBox>(popup, "pictureBox26"));
                Save(popup, "button59");
                popup = OpenFrom(settings, "button145", "bill_2Pop");
                Ui.Click(popup, "button24");
                ClickControl(Ui.Find<PictureBox>(popup, "pictureBox37"));
                Save(popup, "button26");
                popup = OpenFrom(settings, "button146", "boardratePop");
                Ui.Click(popup, "button107");
                Ui.Run(() => Ui.Find<RadioButton>(popup, "radioButton9").PerformClick());
                Save(popup, "button109");
                // reopened, it marks the printer's rate, and 저장 keeps it
                popup = OpenFrom(settings, "button146", "boardratePop");
                // Reopening the popup shows that it reads the stored rate back rather than a
                // default.
                Assert.True(Ui.Run(() => Ui.Find<RadioButton>(popup, "radioButton9").Checked));
                Save(popup, "button109");
                popup = OpenFrom(settings, "button147", "printPortChoosePop");
                ClickControl(Ui.Find<PictureBox>(popup, "pictureBox6"));
                Assert.Contains("PDF", Ui.Run(() => Ui.Find<ComboBox>(popup, "cbPrinters").Items.Cast<string>().ToList()));
                // Closes the drop-down and then selects the socat link's path, which is listed
                // beside the CUPS queue PDF asserted above.
                Ui.Run(() => { var ports = Ui.Find<ComboBox>(popup, "cbPrinters"); ports.DroppedDown = false; ports.SelectedItem = device; });
                Save(popup, "button53");

                // the store-info toggle shows what it saved
                ClickControl(In(settings, "pictureBox4"));
                Assert.True(Ui.Run(() => In(settings, "pStoreInfoPrint").Visible));

                // The five labels, in the order given, against what was chosen in the popups.
                Assert.Equal(new[] { "카운터", "3", "7", "19200", device }, Ui.Run(() => new[] { "pName", "pChit", "pBill", "pBoudRate", "pPort" }.Select(x => In(settings, x).Text).ToArray()));
                var saved = Reloaded("카운터");
                Assert.Null(Reloaded("주방"));
                // One tuple compares all six stored values; the u suffixes make the expected
                // numbers uint, as the model's count and rate fields must be for the tuples to be
                // equal.
                Assert.Equal((3u, 7u, 19200u, device, ConnectionType.Serial, true), (saved.ChitCount, saved.BillCount, saved.PrintSerial.BaudRate, saved.PrintSerial.Port, saved.ConnectionType, saved.PrintStoreDetail));

                // 테스트 출력 on the serial printer
                Ui.Run(() => ((Button)In(settings, "button152")).PerformClick());
                // Waits until 합계금액 has arrived, which marks a full test print, before counting T E
                // S T, so a partly written print is not counted.
                Assert.Equal(3, Count(Received(output, "합계금액"), "T E S T"));

                // the Windows printer PDF: 테스트 출력 makes its PDF
                popup = OpenFrom(settings, "button147", "printPortChoosePop");
                ClickControl(Ui.Find<PictureBox>(popup, "pictureBox6"));
                Ui.Run(() => { var ports = Ui.Find<ComboBox>(popup, "cbPrinters"); ports.DroppedDown = false; ports.SelectedItem = "PDF"; });
                Save(popup, "button53");
                // Choosing the PDF queue also switches the stored connection type from Serial to
                // Windows.
                Assert.Equal(ConnectionType.Windows, Reloaded("카운터").ConnectionType);
                string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
                // Counts the existing PDFs first, so any extra file after 테스트 출력 proves the print.
                // The wait allows 30000 ms because the queue writes the PDF on its own schedule.
                int before = Directory.Exists(pdfs) ? Directory.GetFiles(pdfs).Length : 0;
                Ui.Run(() => ((Button)In(settings, "button152")).PerformClick());
                Ui.WaitFor(() => Directory.Exists(pdfs) && Directory.GetFiles(pdfs).Length > before, 30000);

                // 메인 프린터로, 프린터 삭제
                Ui.Click(main, "btMenuPrinter");
                Ui.Run(() => SettingsButton(main, "카운터").PerformClick());
                Ui.Run(() => SettingsButton(main, "메인 프린터로").PerformClick());
                Assert.True(Reloaded("카운터").IsMain);
                Ui.Run(() => SettingsButton(main, "카운터").PerformClick());
                Ui.Run(() => SettingsButton(main, "프린터 삭제").PerformClick());
                // The button has left the bar and the row has left the database.
                Assert.Null(SettingsButton(main, "카운터"));
                Assert.Null(Reloaded("카운터"));
            }
            finally
            {
                // Runs even after a failed assert. socat is killed and awaited before its link
                // path is deleted, so nothing is still writing through it.
                LoginTests.CloseWindows(login);
                DBClient.Instance.RemovePrint("카운터");
                socat.Kill();
                socat.WaitForExit();
                File.Delete(device);
            }
        }

        [Fact]
        public void ReceiptOfAnAcceptedOrderOnTheSerialPrinter()
        {
            const string device = "/dev/ttyUSB92";
            var socat = SerialPrinter(device, out string output);
            Pos.LogIn();
            // Stored before login so the main window loads it: one chit plus two bills makes three
            // copies, with origin printing on for the 원산지 line.
            var print = new MPrint { Name = "영수증", ChitCount = 1, BillCount = 2, PrintOrigin = true };
            print.PrintSerial.Port = device;
            Assert.True(DBClient.Instance.AddPrint(print));
            var login = LoginTests.OpenLoginForm();
            try
            {
                LoginTests.LogIn(login);
                var main = MainWindowOf(login);
                // Waits for the connection to the stub server before checking the timer the
                // window's load starts.
                Ui.WaitFor(() => MSingleton.ConnectManager.IsConnected);
                // the window's load, which ends by starting its server check, has shown the day's orders
                Ui.WaitFor(() => ((System.Windows.Forms.Timer)Private(main, "_server_check_timer")).Enabled);

                // a customer orders; its tile, 접수 and 접수 in its new-order popup print it
                var order = _pos.Server.CreateOrder("2001");
                OrderPanel tile = null;
                // Picks out the new order's tile by od_idx among the tiles in tblOrderList.
                Ui.WaitFor(() => (tile = Ui.Run(() => main.Controls.Find("tblOrderList", true)[0].Controls.OfType<OrderPanel>().FirstOrDefault(t => t.Order.data.od_idx == order.data.od_idx))) != null);
                ClickControl(tile);
                Ui.Click(main, "btAccept");
                // The private _new_order_popup field holds the popup that 접수 opened.
                var popup = Ui.Run(() => (PopUpScreen)Private(main, "_new_order_popup"));
                Ui.Click(popup, "btAcceptOrder");

                // three copies, each ending with a paper cut
                string receipt = Received(output, MPrinterHelper.PaperCut, 3);
                Assert.Equal(1, Count(receipt, "[전표]"));
                Assert.Equal(2, Count(receipt, "[계산서]"));
                Assert.Equal(3, Count(receipt, "주문번호 " + order.data.od_num));
                Assert.Equal(3, Count(receipt, "원산지 : 닭고기: 국내산"));
                // n0 groups thousands, so an od_total_amount of "18000" is expected as "18,000원"
                // on every copy.
                Assert.Equal(3, Count(receipt, $"결제 금액 : {int.Parse(order.data.od_total_amount):n0}원"));
                foreach (var item in order.data_sub)
                {
                    Assert.Contains($"{item.sb_name} x {item.sb_cnt}", receipt);
                    // Every item's line, and every option line under it, must appear in the
                    // received receipt.
                    Assert.All(item.option, option => Assert.Contains($"{option.sbl_group_name} : {option.sbl_name}", receipt));
                }
            }
            finally
            {
                LoginTests.CloseWindows(login);
                DBClient.Instance.RemovePrint("영수증");
                socat.Kill();
                socat.WaitForExit();
                File.Delete(device);
            }
        }

        [Fact]
        public void PrinterNameMustBeGivenAndAtMostEightCharacters()
        {
            // Creates the fonts directly, since this test builds the popup without opening a login
            // window.
            Pos.LogIn();
            MSystemFont.FontCreate(AutoScaleMode.Font);
            var popup = Ui.Run(() =>
            {
                // Screen 7, the printer-add popup, is built directly; the other arguments are left
                // null, -1, empty or 0.
                var p = new PopUpScreen(null, 7, null, -1, "", -1, null, "", null, null, null, 0);
                p.ShowPopupOnBlack(Point.Empty, null, null, false);
                return p;
            });
            try
            {
                // the hint left as it is counts as empty
                Ui.Click(popup, "button56");
                MessageBoxes.WaitFor("프린터명을 입력해주세요");
                SetName(popup, "tbxPrinterName", "아홉글자프린터이름");
                Ui.Click(popup, "button56");
                MessageBoxes.WaitFor("최대 8자");
                // After both refusals the popup is still open, and nothing was stored under the
                // nine-character name (아·홉·글·자·프·린·터·이·름).
                Assert.False(Ui.Run(() => popup.IsDisposed));
                Assert.Null(Reloaded("아홉글자프린터이름"));
            }
            finally
            {
                // Closes the popup even when an assert failed, so it cannot stay open into the
                // next test.
                Ui.Run(() => popup.Close());
            }
        }
    }
}
