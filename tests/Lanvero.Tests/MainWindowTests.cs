using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

using Lanvero.POS.Data.Model;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using Xunit;

namespace Lanvero.Tests
{
    /// <summary>The order jobs as the main window (WaitOrdering) joins them, against the stub server.</summary>
    [Collection("pos")]
    public class MainWindowTests
    {
        private readonly PosFixture _pos;

        public MainWindowTests(PosFixture pos)
        {
            _pos = pos;
            MessageBoxes.Clear();
        }

        private string ServerStatus(string od_idx)
        {
            lock (_pos.Server.State) return _pos.Server.State.orders.Single(o => o.data.od_idx == od_idx).data.od_status;
        }

        private static OrderPanel Tile(WaitOrdering main, string od_idx) =>
            Ui.Run(() => main.Controls.Find("tblOrderList", true)[0].Controls.OfType<OrderPanel>().FirstOrDefault(t => t.Order.data.od_idx == od_idx));

        /// <summary>The main window after a login; a customer orders, and the socket's push brings the order's tile (신규).</summary>
        private WaitOrdering NewOrderOnTheMainWindow(LoginForm login, out string od_idx)
        {
            LoginTests.LogIn(login);
            var main = Ui.Run(() => Application.OpenForms.OfType<WaitOrdering>().Single(f => f.Visible));
            Ui.WaitFor(() => MSingleton.ConnectManager.IsConnected);
            string order = od_idx = _pos.Server.CreateOrder("2001").data.od_idx;
            Ui.WaitFor(() => Tile(main, order) != null);
            return main;
        }

        [Fact]
        public void NewOrderAcceptCompleteLogAndHistory()
        {
            var login = LoginTests.OpenLoginForm();
            try
            {
                // a customer orders: the tile and the new-order popup
                var main = NewOrderOnTheMainWindow(login, out string od_idx);
                PopUpScreen popup = null;
                Ui.WaitFor(() => (popup = Ui.Opened("newOrderPop")) != null);

                // 접수: status 3 on the server, the confirmation (26), the tile moves to 처리중
                var acceptShown = Ui.Watch(() => Ui.Opened("orderCheckPop") != null);
                Ui.Click(popup, "btAcceptOrder");
                Ui.WaitFor(() => ServerStatus(od_idx) == "3");
                Ui.WaitFor(acceptShown);
                Ui.WaitFor(() => Ui.Opened("orderCheckPop") == null);
                Ui.Click(main, "btTabIng");
                Ui.WaitFor(() => Tile(main, od_idx) != null);

                // the tile shows the order; 완료 completes it (4) and the tile moves to 완료
                var tile = Tile(main, od_idx);
                Ui.Run(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tile, new object[] { EventArgs.Empty }));
                Assert.Contains(tile.Order.data.od_num, Ui.Text(main, "lbDetailTitle"));
                Ui.Click(main, "btComplete");
                Ui.WaitFor(() => ServerStatus(od_idx) == "4");
                Ui.Click(main, "btTabDone");
                Ui.WaitFor(() => Tile(main, od_idx) != null);

                // the order log lists what the actions wrote
                Ui.Click(main, "btMenuLog");
                Ui.WaitFor(() => main.AlramLog != null && main.AlramLog.Controls.Find("listView_log", true).Cast<ListView>().Single().Items.Cast<ListViewItem>()
                    .Count(x => x.SubItems[1].Text == tile.Order.data.od_num) >= 2);
                Ui.Run(() => main.AlramLog.Close());

                // history by date: the chosen range's orders are shown in the main window
                Ui.ClickLater(main, "btMenuSales");
                PopUpScreen dates = null;
                Ui.WaitFor(() => (dates = Ui.Opened("storeDatePop")) != null);
                Ui.Click(dates, "button3");
                Ui.WaitFor(() => Ui.Text(main, "lbDetailTitle").StartsWith("주문 내역"));
                Assert.Contains(tile.Order.data.od_num, Ui.Text(main, "tbOrderDetail"));
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void ATileFindsAStatusThatNoPushBrought()
        {
            var login = LoginTests.OpenLoginForm();
            try
            {
                NewOrderOnTheMainWindow(login, out string od_idx);

                // accepted on the platform while no push reaches the POS: the tile's status check (every 5 s) finds it
                lock (_pos.Server.State) _pos.Server.State.orders.Single(o => o.data.od_idx == od_idx).data.od_status = "3";
                Ui.WaitFor(() => MOrderList.GetOrder(od_idx).data.od_status == "3", 15000);
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void OrderStatusRulesOfMOrderList()
        {
            string od_idx = Pos.NewOrder(_pos.Server).data.od_idx;

            // no regression: an accepted order does not go back to new
            MOrderList.SetOrderStatus(od_idx, "3");
            MOrderList.SetOrderStatus(od_idx, "1");
            Assert.Equal("3", MOrderList.GetOrder(od_idx).data.od_status);

            // completing needs an order the server accepted
            var complete = Pos.Call(() => MOrderList.OrderComplete(od_idx));
            Assert.False(complete.success);

            // cancelled on another device: the cancel answers 512 and the order is taken as cancelled
            _pos.Server.SetOrderStatus(od_idx, 5);
            var cancel = Pos.Call(() => MOrderList.OrderCancel(od_idx, 1));
            Assert.False(cancel.success);
            Assert.Equal(512, cancel.error);
            Assert.Equal("5", MOrderList.GetOrder(od_idx).data.od_status);
        }
    }
}
