/*
 * Drives the PopUpScreen order popups directly on the shared UI thread against the stub server,
 * without the main window. Most tests first make an order through NewOrder, which logs in and
 * loads the order into MOrderList, then build a popup for a screen number and show it over a
 * dimming form through Show. Buttons are pressed with Ui.Click, or with Ui.ClickLater when the
 * handler opens a modal popup, and mouse or calendar events are raised by reflection through
 * Raise. Results are read from the popup's controls, from message boxes captured by MessageBoxes,
 * and from the order as the server returns it through ServerOrder.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

using Lanvero.POS.Class;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using Xunit;

namespace Lanvero.Tests
{
    /// <summary>
    /// The order popups of PopUpScreen driven through their handlers against the stub, without the main window:
    /// new order (25), accept (26), reject with a reason (3, 28), history by date (2, 98), confirm (96).
    /// </summary>
    [Collection("pos")]
    public class OrderPopupTests
    {
        private readonly PosFixture _pos;

        public OrderPopupTests(PosFixture pos)
        {
            _pos = pos;
            // The captured message box texts are static and shared by every test class in the
            // collection, so clearing them here keeps a MessageBoxes.WaitFor from matching a box
            // left by an earlier test.
            MessageBoxes.Clear();
        }

        private CMK055 NewOrder(string type)
        {
            // Tests that start with NewOrder get the program's fonts created before they build a
            // popup.
            MSystemFont.FontCreate(AutoScaleMode.Font);
            // Pos.NewOrder logs in, creates the order on the server for store 2001 and adds it to
            // MOrderList; the returned CMK055 comes from MOrderList.GetOrder.
            return Pos.NewOrder(_pos.Server, type);
        }

        /// <summary>
        /// The popup is built and shown on the UI thread; ShowPopupOnBlack also opens the dimming
        /// form that NoDimmingLeft looks for, and the screen number picks the panel, for example 25
        /// for a new order or 2 for history by date.
        /// </summary>
        private static PopUpScreen Show(int screen, CMK055 order) => Ui.Run(() =>
        {
            var popup = new PopUpScreen(null, screen, null, -1, "", -1, null, "", null, order, null, 0);
            popup.ShowPopupOnBlack(Point.Empty, null, null, false);
            return popup;
        });

        /// <summary>
        /// Reads the order back from the server through cmk043_order_view rather than from
        /// MOrderList, so the assertions see what the server stored.
        /// </summary>
        private static Data ServerOrder(string od_idx) => Pos.Call(() => MSingleton.ApiRequest.cmk043_order_view(MUserInfo.UId, MUserInfo.UIdx, od_idx)).data.data;

        /// <summary>Raises a protected event method of a control (OnMouseDown, OnDateSelected …) as the user's action would.</summary>
        private static void Raise(Form form, string name, string method, EventArgs e) => Ui.Run(() =>
        {
            var control = form.Controls.Find(name, true).Single();
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        });

        /// <summary>
        /// A single left-button press at (5, 5), used for both the down and the up event.
        /// </summary>
        private static MouseEventArgs Press => new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        /// <summary>
        /// True once no TranscParentForm is open, meaning every dimming form a popup opened has
        /// been closed with it.
        /// </summary>
        private static bool NoDimmingLeft() => Ui.Run(() => !Application.OpenForms.OfType<TranscParentForm>().Any());

        [Fact]
        public void NewOrderPopupShowsTheOrderAndClosesWhenItIsAcceptedElsewhere()
        {
            // The default pickup time is the wait time the popup starts with, which is why the
            // label reads 20분 below.
            MUserInfo.DefaultPickupTime = 20;
            MUserInfo.UseSound = MUserInfo.UsePickupSound = true;
            var order = NewOrder("pickup");
            var popup = Show(25, order);

            Assert.Equal("포장", Ui.Text(popup, "label92"));
            Assert.Equal("20분", Ui.Text(popup, "btWaitTime"));
            Assert.Contains($"{order.data_sub[0].sb_name} x {order.data_sub[0].sb_cnt}", Ui.Text(popup, "newOrderSub_tbx"));
            Assert.Contains($"{order.data.od_total_amount.ToInteger():n0}원", Ui.Text(popup, "newOrderTitle_Label"));

            // accepted on another device: 접수 answers -1032 with the server's message, and the popup closes itself
            // as the order is no longer new, taking its dimming form along
            Pos.Call(() => MSingleton.ApiRequest.cmk043_order_ok(order.data.od_idx, "2001", "2", 20));
            Ui.Click(popup, "btAcceptOrder");
            MessageBoxes.WaitFor("이미 처리된 주문입니다");
            Ui.WaitFor(() => popup.IsDisposed);
            // The order object taken from MOrderList now reads status 3, although this popup's
            // accept never succeeded.
            Assert.Equal("3", order.data.od_status);
            Assert.True(NoDimmingLeft());
        }

        [Fact]
        public void AcceptTakesTheWaitTimeSetWithPlusAndMinus()
        {
            MUserInfo.DefaultDeliveryTime = 30;
            var order = NewOrder("delivery");
            var popup = Show(25, order);

            // a press is one step of 5 minutes; held, it goes on
            Raise(popup, "upTime", "OnMouseDown", Press);
            // One press adds exactly one 5-minute step, so 30 becomes 35 before the button is
            // released.
            Assert.Equal("35분", Ui.Text(popup, "btWaitTime"));
            // Keeping the button down repeats the step after a delay, so the text moves past 35
            // before the mouse-up.
            Ui.WaitFor(() => Ui.Text(popup, "btWaitTime") != "35분");
            Raise(popup, "upTime", "OnMouseUp", Press);
            // The held value is read back after release because the number of repeated steps
            // depends on timing; for example, 45분 gives 45.
            int held = int.Parse(Ui.Text(popup, "btWaitTime").TrimEnd('분'));
            Assert.True(held > 35, held + "분");
            Raise(popup, "downTime", "OnMouseDown", Press);
            Raise(popup, "downTime", "OnMouseUp", Press);
            // A short press of minus takes off one step, so with held at 45 the label reads 40분.
            Assert.Equal($"{held - 5}분", Ui.Text(popup, "btWaitTime"));

            // 접수: the order is accepted with that time (26 needs the main window, which this test has not: a message)
            Ui.Click(popup, "btAcceptOrder");
            Ui.WaitFor(() => popup.IsDisposed);
            // The server keeps the wait time as text in od_delivery_time, so the popup's number is
            // compared as a string.
            Assert.Equal("3", ServerOrder(order.data.od_idx).od_status);
            Assert.Equal((held - 5).ToString(), ServerOrder(order.data.od_idx).od_delivery_time);
        }

        [Fact]
        public void RejectFromTheNewOrderPopupNeedsAReasonThenCancels()
        {
            var order = NewOrder("delivery");
            var popup = Show(25, order);

            // 거절 opens the reason popup (3) over the new-order popup
            Ui.ClickLater(popup, "btRejectOrder");
            PopUpScreen reject = null;
            // The reason popup is found by its visible panel; it was opened with ClickLater
            // because its handler shows it modally and would block a plain Click.
            Ui.WaitFor(() => (reject = Ui.Opened("orderNagativePop")) != null);

            // Completing with no reason chosen only shows a message and leaves the reject popup
            // open.
            Ui.Click(reject, "btRejectComplete");
            MessageBoxes.WaitFor("거부사유를 선택해주세요");

            Ui.Click(reject, "button19");
            // A chosen reason button turns this orange; with button19 chosen, the order later
            // reads cancel type 3 on the server.
            Assert.Equal(Color.FromArgb(255, 188, 47), Ui.Run(() => Ui.Find<Button>(reject, "button19").BackColor));
            // The watch starts before the click because screen 28 closes itself after 3 s and
            // could be gone before a wait from this thread first looks.
            var cancelShown = Ui.Watch(() => Ui.Opened("orderCancelCheckPop") != null);
            Ui.Click(reject, "btRejectComplete");

            // 28 shows and closes after 3 s, then the reject popup; the new-order popup follows as the order is no longer new
            Ui.WaitFor(cancelShown);
            Ui.WaitFor(() => !reject.Visible && popup.IsDisposed);
            // Status 5 is the cancelled state the reject sent to the server.
            Assert.Equal("5", ServerOrder(order.data.od_idx).od_status);
            Assert.Equal("3", ServerOrder(order.data.od_idx).od_cancel_type);
            Assert.True(NoDimmingLeft());
        }

        [Fact]
        public void HistoryByDateSearchesTheChosenRange()
        {
            var order = NewOrder("delivery");

            // closing leaves the result unset
            var closed = Show(2, null);
            // button2 closes the popup without searching.
            Ui.Click(closed, "button2");
            Ui.WaitFor(() => closed.IsDisposed);
            Assert.NotEqual(DialogResult.OK, closed.DialogResult);
            Assert.Null(closed.OrderSearchResult);

            // two clicks on the calendar, the later day first
            var popup = Show(2, null);
            // The range spans three days: if today is the 10th, before is the 8th and the range
            // runs from the 8th to the 10th.
            DateTime today = DateTime.Today, before = today.AddDays(-2);
            // The later day is clicked first, so the popup itself has to put the two clicks in
            // order as start and end.
            foreach (var day in new[] { today, before })
            {
                // SetDate moves the calendar, and OnDateSelected is then raised by hand, as a
                // user's click on the day would raise it, so the popup's own handler records the
                // day.
                Ui.Run(() => Ui.Find<MonthCalendar>(popup, "monthCalendar1").SetDate(day));
                Raise(popup, "monthCalendar1", "OnDateSelected", new DateRangeEventArgs(day, day));
            }
            Assert.Equal(before, Ui.Run(() => Ui.Find<MonthCalendar>(popup, "monthCalendar1").SelectionStart));
            Assert.Equal(today, Ui.Run(() => Ui.Find<MonthCalendar>(popup, "monthCalendar1").SelectionEnd));

            // button3 searches the chosen range and closes the popup with OK; the order made at
            // the start must be among the results.
            Ui.Click(popup, "button3");
            Ui.WaitFor(() => popup.IsDisposed);
            Assert.Equal(DialogResult.OK, popup.DialogResult);
            Assert.Equal(before, popup.FromDate);
            Assert.Equal(today, popup.EndDate);
            Assert.Contains(popup.OrderSearchResult.order_list, x => x.od_num == order.data.od_num);
        }

        [Fact]
        public void CheckPopupAnswersOkOrCancelAndClosesOnItsTimer()
        {
            // A plain visible form is the owner the check popups are shown over, and it is closed
            // in the finally block.
            var owner = Ui.Run(() => { var f = new Form(); f.Show(); return f; });
            try
            {
                // With closeTimer 0 the popup stays open until a button is pressed; with 1 it
                // closes itself, which the wait below allows 5 s for.
                PopUpScreen Check(int closeTimer) => Ui.Run(() =>
                {
                    var popup = new PopUpScreen(null, 96, "");
                    popup.ShowCheckPopup("프로그램 종료", "프로그램을 종료하시겠습니까?", false, false, closeTimer, owner, false);
                    return popup;
                });

                var ok = Check(0);
                Assert.Equal("프로그램을 종료하시겠습니까?", Ui.Text(ok, "lbCheckText"));
                Ui.Click(ok, "btnCheckOK");
                Ui.WaitFor(() => ok.IsDisposed);
                Assert.Equal(DialogResult.OK, ok.DialogResult);

                var cancel = Check(0);
                Ui.Click(cancel, "btnCheckCancel");
                Ui.WaitFor(() => cancel.IsDisposed);
                Assert.Equal(DialogResult.Cancel, cancel.DialogResult);

                // a popup shown again once closed: nothing shows, and no dimming form is left over the owner
                Ui.Run(() => ok.ShowCheckPopup("프로그램 종료", "프로그램을 종료하시겠습니까?", false, false, 0, owner, false));
                Ui.Run(() => cancel.ShowPopupOnBlack(Point.Empty, null, owner, false));
                Assert.True(NoDimmingLeft());

                var timed = Check(1);
                // The self-closing popup must be gone within 5 s, and its result is not OK.
                Ui.WaitFor(() => timed.IsDisposed, 5000);
                Assert.NotEqual(DialogResult.OK, timed.DialogResult);
                Assert.True(NoDimmingLeft());
            }
            finally
            {
                Ui.Run(() => owner.Close());
            }
        }
    }
}
