/*
 * Drives the POS main window on the UI thread through the Ui helpers against the PosFixture
 * server, then checks both the labels shown and the server's shop records. Each test opens a login
 * window, logs in, opens the store screen or a popup, acts by clicks and typed text, and polls the
 * server state until the change arrives. Server records are read and written under a lock on
 * State. Finally blocks put changed shop fields back and close the windows, so later tests in the
 * "pos" collection start from the same data; one test swaps the static Shop.ShopList and restores
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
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
    /// The store jobs from the main window against the stub server: store details and order types (StoreDetails),
    /// packing discount (19), people limit (20), origin text (15), pausing and resuming shops (1, ShopStopPanel),
    /// and the auto-cancel pause notice (36).
    /// </summary>
    [Collection("pos")]
    public class StoreTests
    {
        /// <summary>
        /// Shared across the "pos" collection, so a shop change made here is still there in later
        /// tests unless a finally block undoes it.
        /// </summary>
        private readonly PosFixture _pos;

        public StoreTests(PosFixture pos)
        {
            _pos = pos;
            // Empties the recorded message boxes so that a text waited for later cannot match one
            // left by an earlier test.
            MessageBoxes.Clear();
        }

        private LanveroServer.Shop ServerShop(string sp_idx)
        {
            // Takes the same lock the finally blocks take when writing; Single throws if the index
            // is missing or appears twice.
            lock (_pos.Server.State) return _pos.Server.State.shops.Single(s => s.sp_idx == sp_idx);
        }

        /// <summary>Clicks a control that is not a button (label, panel), as the user's click would.</summary>
        private static void ClickOn(Control control) =>
            Ui.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty }));

        /// <summary>A login window as at a start, without an earlier test's windows or auto-login.</summary>
        private static LoginForm OpenLoginForm()
        {
            DBClient.Instance.SetAutoLogin(false);
            return LoginTests.OpenLoginForm();
        }

        private static WaitOrdering LogInToMainWindow(LoginForm login)
        {
            // the main window's load reads the shops (cmk023) anew
            Shop.ShopList = new List<Shop>();
            // Because the list was emptied just before, a count of 2 can only come from this
            // login's load and not from a list left by an earlier login.
            LoginTests.LogIn(login);
            Ui.WaitFor(() => Shop.ShopList.Count == 2);
            // Of the open forms, exactly one WaitOrdering must be visible, or Single throws.
            return Ui.Run(() => Application.OpenForms.OfType<WaitOrdering>().Single(f => f.Visible));
        }

        /// <summary>매장 관리, then the shop's button: StoreDetails shows that shop.</summary>
        private static StoreDetails OpenStore(WaitOrdering main, string name)
        {
            // The shop button is matched by its exact text, so the name passed in must equal a
            // shop's button label.
            Ui.Click(main, "btMenuStore");
            Ui.Run(() => main.Controls.Find("pnSettingsBar", true)[0].Controls.OfType<Button>().Single(b => b.Text == name).PerformClick());
            // Single requires exactly one StoreDetails in the host; the order-type test keeps
            // reading the first one returned after switching shops, so it relies on that control
            // being reused.
            return Ui.Run(() => main.Controls.Find("pnSettingsHost", true)[0].Controls.OfType<StoreDetails>().Single());
        }

        /// <summary>
        /// Searches nested controls by name on the UI thread and casts; a missing or repeated name
        /// makes Single throw.
        /// </summary>
        private static T In<T>(Control parent, string name) where T : Control => Ui.Run(() => (T)parent.Controls.Find(name, true).Single());

        /// <summary>Opens a popup from a button of StoreDetails and returns it once its panel shows.</summary>
        private static PopUpScreen OpenPopup(StoreDetails details, string button, string panel)
        {
            // BeginInvoke queues the click and returns before it runs, so this thread is free to
            // poll for the popup.
            Ui.Run(() => details.BeginInvoke(new Action(() => In<Button>(details, button).PerformClick())));
            PopUpScreen popup = null;
            // The assignment inside the lambda keeps the popup that was found, so it can be
            // returned after the wait.
            Ui.WaitFor(() => (popup = Ui.Opened(panel)) != null);
            return popup;
        }

        [Fact]
        public void StoreDetailsShowTheShopAndTheOrderTypeSwitchesSendTheTypesThatAreOn()
        {
            var login = OpenLoginForm();
            try
            {
                var main = LogInToMainWindow(login);
                var details = OpenStore(main, "랜베로 분식 선릉점");
                var shop = ServerShop("2002");
                Assert.Equal(shop.sp_tel, In<Label>(details, "ownerPhoneNumber").Text);
                Assert.Equal(shop.sp_addr1, In<Label>(details, "address").Text);
                // The discount is shown with thousands separators and a won sign, so "1500" reads
                // as "1,500원".
                Assert.Equal($"{int.Parse(shop.sp_packing_discount):n0}원", In<Label>(details, "label82").Text);
                Assert.Equal($"{shop.sp_reservation_people_cnt}인 초과 제한", In<Label>(details, "label83").Text);
                // 배달 and 포장 are shown as the server has them, not switched on this page
                Assert.True(Ui.Run(() => In<Button>(details, "btDelivery").Visible && In<Button>(details, "btWrap").Visible));
                Assert.False(Ui.Run(() => In<Button>(details, "btDelivery").Enabled || In<Button>(details, "btWrap").Enabled));

                // 방문예약 off: the other types stay as they are
                Ui.Click(main, "btReservation");
                // The server's string goes from "11110", the value the finally block restores, to
                // "11100", so only the fourth digit changes.
                Ui.WaitFor(() => ServerShop("2002").sp_delivery_type == "11100");

                // another shop and back: each shows its own types
                OpenStore(main, "랜베로 치킨 역삼점");
                // Shop 2001 has no visit button showing.
                Assert.False(Ui.Run(() => In<Button>(details, "btDeliveryVisit").Visible));
                OpenStore(main, "랜베로 분식 선릉점");
                // Back on 2002, the screen shows the types just sent rather than those it first
                // loaded.
                Assert.True(Ui.Run(() => In<Button>(details, "btDeliveryVisit").Visible && !In<Button>(details, "btReservation").Visible));
                // 2001's record is unchanged, so the click was sent only for the shop on screen.
                Assert.Equal("11000", ServerShop("2001").sp_delivery_type);
            }
            finally
            {
                // Restores 2002's types under the lock, whatever step the test stopped at.
                lock (_pos.Server.State) ServerShop("2002").sp_delivery_type = "11110";
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void PackingDiscountSendsAndShowsTheTypedAmount()
        {
            var login = OpenLoginForm();
            try
            {
                var details = OpenStore(LogInToMainWindow(login), "랜베로 분식 선릉점");
                var popup = OpenPopup(details, "button65", "discountSetPop");

                // the placeholder left as it is
                Ui.Click(popup, "button74");
                MessageBoxes.WaitFor("금액을 입력해주세요");
                // The message and the popup staying open show that nothing was sent while the
                // placeholder stood.
                Assert.False(popup.IsDisposed);

                ClickOn(Ui.Find<TextBox>(popup, "textBox1"));
                Assert.Equal("", Ui.Text(popup, "textBox1"));
                LoginTests.SetText(popup, "textBox1", "1500");
                Ui.Click(popup, "button74");
                // Polls because the save reaches the server after the click returns; the label
                // then shows 1500 formatted as "1,500원".
                Ui.WaitFor(() => ServerShop("2002").sp_packing_discount == "1500");
                Assert.Equal("1,500원", In<Label>(details, "label82").Text);
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void PeopleLimitSendsAndShowsTheTypedNumber()
        {
            var login = OpenLoginForm();
            try
            {
                var details = OpenStore(LogInToMainWindow(login), "랜베로 분식 선릉점");
                var popup = OpenPopup(details, "button66", "peopleSetPop");

                ClickOn(Ui.Find<TextBox>(popup, "textBox2"));
                Ui.Click(popup, "button103");
                // After only a click the box is empty, so saving gives the missing-count message
                // instead of sending.
                MessageBoxes.WaitFor("인원을 입력해주세요");

                LoginTests.SetText(popup, "textBox2", "6");
                Ui.Click(popup, "button103");
                Ui.WaitFor(() => ServerShop("2002").sp_reservation_people_cnt == "6");
                // The label repeats the number sent, so "6" reads as "6인 초과 제한".
                Assert.Equal("6인 초과 제한", In<Label>(details, "label83").Text);
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void OriginTextStartsFromTheShopsAndSendsTheEditedText()
        {
            var login = OpenLoginForm();
            try
            {
                var details = OpenStore(LogInToMainWindow(login), "랜베로 분식 선릉점");
                var popup = OpenPopup(details, "button153", "originWritePop");
                // The popup opens filled with the origin text the server holds for 2002.
                Assert.Equal(ServerShop("2002").sp_origin, Ui.Text(popup, "textBox4"));

                LoginTests.SetText(popup, "textBox4", "");
                Ui.Click(popup, "button82");
                // An emptied box is refused with a message and nothing is sent.
                MessageBoxes.WaitFor("원산지를 입력해주세요");

                LoginTests.SetText(popup, "textBox4", "쌀: 국내산, 돼지고기: 국내산, 어묵: 국내산");
                Ui.Click(popup, "button82");
                Ui.WaitFor(() => ServerShop("2002").sp_origin == "쌀: 국내산, 돼지고기: 국내산, 어묵: 국내산");

                // opened again, it starts from the text saved
                popup = OpenPopup(details, "button153", "originWritePop");
                Assert.Equal("쌀: 국내산, 돼지고기: 국내산, 어묵: 국내산", Ui.Text(popup, "textBox4"));
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void PauseForThirtyMinutesThenResumeFromTheShopStopScreen()
        {
            var login = OpenLoginForm();
            try
            {
                var main = LogInToMainWindow(login);
                // The pause screen's live row updates depend on this connection, so the test waits
                // for it before opening the screen.
                Ui.WaitFor(() => MSingleton.ConnectManager.IsConnected);
                PopUpScreen Open()
                {
                    // ClickLater queues the click as OpenPopup does, leaving this thread to poll
                    // until the pause panel shows.
                    Ui.ClickLater(main, "btMenuShopStop");
                    PopUpScreen opened = null;
                    Ui.WaitFor(() => (opened = Ui.Opened("pnShopStop")) != null);
                    return opened;
                }
                // Rows are found by shop index rather than by position in the table.
                ShopStopPanel Row(PopUpScreen p, string sp_idx) => Ui.Run(() => Ui.Find<TableLayoutPanel>(p, "tblShopStop").Controls.OfType<ShopStopPanel>().Single(r => r.Shop.Index == sp_idx));

                var popup = Open();
                Ui.Click(popup, "btnStopSet");
                // Saving with no shop ticked gives a message and sends nothing.
                MessageBoxes.WaitFor("매장을 선택해주세요");

                // 2002, 일시정지, 30분, 저장
                ClickOn(In<Label>(Row(popup, "2002"), "lbShopName"));
                ClickOn(Ui.Find<Label>(popup, "lbShopStop"));
                // The time choices appear only once 일시정지 is chosen.
                Assert.True(Ui.Run(() => Ui.Find<TableLayoutPanel>(popup, "tblShopStopTime").Visible));
                ClickOn(Ui.Find<Label>(popup, "lbStopTime30"));
                // The chosen time is marked by this highlight colour, RGB 255, 188, 47.
                Assert.Equal(Color.FromArgb(255, 188, 47), Ui.Run(() => Ui.Find<Label>(popup, "lbStopTime30").BackColor));
                Ui.Click(popup, "btnStopSet");
                // A successful save hides the popup, which ends the wait.
                Ui.WaitFor(() => !popup.Visible);
                var paused = ServerShop("2002");
                // Status and type are compared together as one tuple, so both must match at once.
                Assert.Equal(("STOP", "2"), (paused.sp_sale_status, paused.sp_sale_status_type));
                // Allows one minute on either side of 30 minutes from now to cover the time the
                // save took.
                Assert.InRange(DateTime.Parse(paused.sp_sale_status_end_time), DateTime.Now.AddMinutes(29), DateTime.Now.AddMinutes(31));
                // 2001 was not ticked, so it stays on sale.
                Assert.Equal("SALE", ServerShop("2001").sp_sale_status);

                // socket 11 → cmk023: the row shows what is left, and the platform's pause of 2001 shows while open
                popup = Open();
                // Only the ending is checked, because the number of minutes left changes with
                // time; polling waits for the row to be filled.
                Ui.WaitFor(() => In<Label>(Row(popup, "2002"), "lbShopStopStatus").Text.EndsWith("분 남음)"));
                _pos.Server.SetShopSaleStatus("2001", false, "1");
                // The server changes 2001 while the popup is open, and the row must update without
                // reopening.
                Ui.WaitFor(() => In<Label>(Row(popup, "2001"), "lbShopStopStatus").Text == "(무기한 일시정지)");

                // 전체선택, 영업재개, 저장
                ClickOn(Ui.Find<Label>(popup, "lbShopStopAll"));
                // 전체선택 ticks every row, including the one already paused.
                Assert.True(Row(popup, "2001").IsChecked && Row(popup, "2002").IsChecked);
                ClickOn(Ui.Find<Label>(popup, "lbShopStart"));
                Ui.Click(popup, "btnStopSet");
                Ui.WaitFor(() => !popup.Visible);
                Assert.Equal(("SALE", "SALE"), (ServerShop("2001").sp_sale_status, ServerShop("2002").sp_sale_status));
                // Waits until the app's own list, not only the server, shows both shops open.
                Ui.WaitFor(() => Shop.ShopList.All(s => s.IsOpen));
            }
            finally
            {
                // Both shops are put back on sale even when the test fails midway.
                _pos.Server.SetShopSaleStatus("2001", true);
                _pos.Server.SetShopSaleStatus("2002", true);
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void ShopStopListPagesThroughMoreShopsThanFit()
        {
            MSystemFont.FontCreate(AutoScaleMode.Font);
            var saved = Shop.ShopList;
            // Ten shops, more than one page holds, replace the list for this test only; saved puts
            // the real list back.
            Shop.ShopList = Enumerable.Range(1, 10).Select(i => new Shop(new Lanvero.POS.Data.Entity.CMK023.List { sp_idx = i.ToString(), sp_name_category = "매장 " + i, sp_sale_status = "SALE" })).ToList();
            var ids = Shop.ShopList.Select(s => s.Index).ToArray();
            try
            {
                var popup = Ui.Run(() =>
                {
                    var p = new PopUpScreen(null, 1, null, -1, "", -1, null, "", null, null, null, 0);
                    p.ShowPopupOnBlack(Point.Empty, null, null, false);
                    return p;
                });
                // The indexes of the visible rows, in table order, identify which page is shown.
                string[] Shown() => Ui.Run(() => Ui.Find<TableLayoutPanel>(popup, "tblShopStop").Controls.OfType<ShopStopPanel>().Where(r => r.Visible).Select(r => r.Shop.Index).ToArray());

                // a page is as many rows as the list's height holds; the arrows go a page down and back, not above the first
                var first = Shown();
                Assert.Equal(ids.Take(first.Length), first);
                Ui.Click(popup, "btnStopListDown");
                // For example, with six rows per page the first page is 1–6, and Down shows 7–10
                // because only four shops remain.
                Assert.Equal(ids.Skip(first.Length).Take(first.Length), Shown());
                Ui.Click(popup, "btnStopListUp");
                Assert.Equal(first, Shown());
                Ui.Click(popup, "btnStopListUp");
                // A second Up on the first page leaves it unchanged rather than scrolling above
                // it.
                Assert.Equal(first, Shown());
                Ui.Run(() => popup.Close());
            }
            finally
            {
                // Restores the list even if an assertion failed.
                Shop.ShopList = saved;
            }
        }

        [Fact]
        public void AutoCancelPauseOpensTheNoticeThatResumesTheShopsPausedByAutoCancel()
        {
            var login = OpenLoginForm();
            try
            {
                LogInToMainWindow(login);
                // 2002 is paused first with a different type, so the resume must leave it stopped.
                _pos.Server.SetShopSaleStatus("2002", false, "1");
                // the platform pauses 2001 for auto-cancelled orders: type 11, then type 8 opens the notice
                _pos.Server.SetShopSaleStatus("2001", false, "3", 10);
                PopUpScreen popup = null;
                Ui.WaitFor(() => (popup = Ui.Opened("autoCancelPop")) != null);
                // Waits until the app's list has type "3" for 2001 before the notice's button is
                // clicked.
                Ui.WaitFor(() => Shop.ShopList.Single(x => x.Index == "2001").SaleStatusType == "3");
                Ui.Click(popup, "btnAutoCancelRelase");
                Ui.WaitFor(() => !Ui.Run(() => popup.Visible));
                Assert.Equal("SALE", ServerShop("2001").sp_sale_status);
                // The notice resumes only 2001, while 2002 stays stopped.
                Assert.Equal("STOP", ServerShop("2002").sp_sale_status);
            }
            finally
            {
                // Both shops are put back on sale for later tests, whatever the outcome.
                _pos.Server.SetShopSaleStatus("2001", true);
                _pos.Server.SetShopSaleStatus("2002", true);
                LoginTests.CloseWindows(login);
            }
        }
    }
}
