using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Lanvero.POS.Data.Model;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using LanveroServer;
using Xunit;

namespace Lanvero.Tests
{
    /// <summary>
    /// Delivery agencies as the main window and the order tiles join them, against the stub server: register (6) and
    /// remove, call one for an order (12, 27), follow its pushes, the call history (29), cancel the call.
    /// </summary>
    [Collection("pos")]
    public class AgencyTests
    {
        private readonly PosFixture _pos;

        public AgencyTests(PosFixture pos)
        {
            _pos = pos;
            MessageBoxes.Clear();
            // the member starts with no agency
            lock (_pos.Server.State) _pos.Server.State.links.Clear();
        }

        private OrderData ServerOrder(string od_idx)
        {
            lock (_pos.Server.State) return _pos.Server.State.orders.Single(o => o.data.od_idx == od_idx).data;
        }

        private static OrderPanel Tile(WaitOrdering main, string od_idx) =>
            Ui.Run(() => main.Controls.Find("tblOrderList", true)[0].Controls.OfType<OrderPanel>().FirstOrDefault(t => t.Order.data.od_idx == od_idx));

        private static Label DeliveryLabel(OrderPanel tile) =>
            (Label)typeof(OrderPanel).GetField("deliveryLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tile);

        /// <summary>Clicks a control without waiting for the handler, which may open a modal popup.</summary>
        private static void ClickLater(Control control) => Ui.Run(() => control.BeginInvoke(new Action(() =>
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty }))));

        private static Control Child(Control parent, string text) => Ui.Run(() => parent.Controls.Cast<Control>().FirstOrDefault(x => x.Text.StartsWith(text)));

        private static PopUpScreen WaitOpened(string panel)
        {
            PopUpScreen popup = null;
            Ui.WaitFor(() => (popup = Ui.Opened(panel)) != null);
            return popup;
        }

        /// <summary>A job on the main window after a login, the member's agency 1 (store FD-2001) linked beforehand when asked.</summary>
        private static void OnTheMainWindow(bool linked, Action<WaitOrdering> job)
        {
            if (linked)
            {
                Pos.LogIn();
                Assert.Equal("1", Pos.Call(() => MSingleton.ApiRequest.cmk102_shop_delivery_list_add("1", "역삼점", "", "", "FD-2001")).data.resultCode);
            }
            var login = LoginTests.OpenLoginForm();
            try
            {
                LoginTests.LogIn(login);
                Ui.WaitFor(() => MSingleton.ConnectManager.IsConnected);
                job(Ui.Run(() => Application.OpenForms.OfType<WaitOrdering>().Single(f => f.Visible)));
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        /// <summary>A customer's delivery order accepted by the platform (a type 1 push), its tile shown under 처리중.</summary>
        private string AcceptedOrder(WaitOrdering main)
        {
            string od_idx = _pos.Server.CreateOrder("2001").data.od_idx;
            _pos.Server.SetOrderStatus(od_idx, 3);
            Ui.WaitFor(() => MOrderList.GetOrder(od_idx)?.data.od_status == "3");
            Ui.Click(main, "btTabIng");
            Ui.WaitFor(() => Tile(main, od_idx) != null);
            return od_idx;
        }

        /// <summary>Screen 12 with the main agency chosen; 확인 calls it (27 tells so), then it closes.</summary>
        private void CallTheMainAgency(string od_idx)
        {
            var choose = WaitOpened("deliveryChoosePop");
            var agency = Child(Ui.Find<TableLayoutPanel>(choose, "tableLayoutPanel1"), "역삼점 (빠른배달) ★");
            Assert.Equal(System.Drawing.Color.FromArgb(255, 188, 47), Ui.Run(() => agency.BackColor));
            Ui.ClickLater(choose, "button68");
            Ui.WaitFor(() => _pos.ServerLog.Any(x => x.Contains($"od_idx={od_idx}&pal_log=배달 대행사 호출 성공 : 빠른배달")));
            Ui.WaitFor(() => !choose.Visible);
            Assert.Equal("1", ServerOrder(od_idx).dor_status);
        }

        [Fact]
        public void CallFromTheTileFollowThePushesToDelivered()
        {
            OnTheMainWindow(true, main =>
            {
                string od_idx = AcceptedOrder(main);

                // the tile's 배달대행 호출 opens 12 for its order
                Ui.WaitFor(() => DeliveryLabel(Tile(main, od_idx)).Text == "배달대행 호출");
                ClickLater(DeliveryLabel(Tile(main, od_idx)));
                CallTheMainAgency(od_idx);
                Ui.WaitFor(() => DeliveryLabel(Tile(main, od_idx)).Text == "빠른배달 완료");

                // the call history (29): called just now
                Ui.WaitFor(() => Ui.Find<Button>(main, "btDeliveryHistory").Visible);
                Ui.ClickLater(main, "btDeliveryHistory");
                var history = WaitOpened("checkDeliveryCallListPop");
                Assert.Equal("0분 전 배달 대행사 호출완료.", Ui.Text(history, "label95"));
                Ui.Click(history, "button119");
                Ui.WaitFor(() => !history.Visible);

                // the agency's pushes: rider in 15 minutes (the tile counts them down), picked up, delivered (the order is done)
                _pos.Server.ProgressDelivery(od_idx, 2, 15);
                Ui.WaitFor(() => DeliveryLabel(Tile(main, od_idx)).Text == "15분" || DeliveryLabel(Tile(main, od_idx)).Text == "14분");
                Ui.WaitFor(() => _pos.ServerLog.Any(x => x.Contains("pal_log=배차 14분 예정") || x.Contains("pal_log=배차 15분 예정")));
                Assert.True(Ui.Run(() => Ui.Find<Button>(main, "btDeliveryCancel").Visible));
                _pos.Server.ProgressDelivery(od_idx, 4);
                Ui.WaitFor(() => DeliveryLabel(Tile(main, od_idx)).Text == "배달 중");
                // the open detail follows the pickup at once: no more 호출 취소
                Ui.WaitFor(() => !Ui.Run(() => Ui.Find<Button>(main, "btDeliveryCancel").Visible), 3000);
                _pos.Server.ProgressDelivery(od_idx, 5);
                Ui.WaitFor(() => MOrderList.GetOrder(od_idx).data.od_status == "4" && Tile(main, od_idx) == null);
                Assert.Equal("4", ServerOrder(od_idx).od_status);
            });
        }

        [Fact]
        public void CancelACallThenAnOrderWhoseAgencyIsCalled()
        {
            OnTheMainWindow(true, main =>
            {
                string od_idx = AcceptedOrder(main);
                ClickLater(Tile(main, od_idx));

                // 호출 취소 (cmk105): the tile says so and the order can be called again
                Ui.ClickLater(main, "btDeliveryCall");
                CallTheMainAgency(od_idx);
                Ui.WaitFor(() => Ui.Find<Button>(main, "btDeliveryCancel").Visible);
                Ui.ClickLater(main, "btDeliveryCancel");
                MessageBoxes.WaitFor("배달 대행사 빠른배달 취소 성공");
                Assert.Equal("99", ServerOrder(od_idx).dor_status);
                Ui.WaitFor(() => DeliveryLabel(Tile(main, od_idx)).Text == "호출 취소됨" && Ui.Find<Button>(main, "btDeliveryCall").Visible);

                // called again, then the order is cancelled: the agency's call first, then the order
                Ui.ClickLater(main, "btDeliveryCall");
                CallTheMainAgency(od_idx);
                Assert.True(Ui.Await(() => MOrderList.OrderCancel(od_idx, 1)).success);
                var calls = _pos.ServerLog.ToList();
                Assert.True(calls.FindLastIndex(x => x.Contains("orderCancel.php")) < calls.FindLastIndex(x => x.Contains("cmk045_order_cancel.php")));
                Assert.Equal("99", ServerOrder(od_idx).dor_status);
                Assert.Equal("5", ServerOrder(od_idx).od_status);
            });
        }

        [Fact]
        public void RegisterNeedsAStoreAndAnAliasAndRemoveTakesItAway()
        {
            OnTheMainWindow(false, main =>
            {
                // screen 6 lists the catalogue (cmk100) that the window loads
                Ui.WaitFor(() => MDeliveryCompany.DeliveryList.Count > 0);
                Ui.Click(main, "btMenuDelivery");
                var bar = Ui.Find<Control>(main, "pnSettingsBar");
                ClickLater(Child(bar, "+ 배달대행 추가"));
                var add = WaitOpened("deliveryStoreAddPop");

                // no agency, then an agency with stores but none chosen
                Ui.Click(add, "button28");
                MessageBoxes.WaitFor("배달 대행사와 가맹점을 선택해주세요");
                Choose(add, "comboBox2", "빠른배달");
                Ui.WaitFor(() => Ui.Find<ComboBox>(add, "comboBox3").Items.Count == 2);
                MessageBoxes.Clear();
                Ui.Click(add, "button28");
                MessageBoxes.WaitFor("배달 대행사와 가맹점을 선택해주세요");

                // a store, but the alias box still shows its hint
                Choose(add, "comboBox3", "랜베로 분식 선릉점");
                Ui.Click(add, "button28");
                MessageBoxes.WaitFor("대행점 별칭을 입력해주세요");

                Ui.Run(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Ui.Find<TextBox>(add, "tbxDeliveryName"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) }));
                Assert.Equal("", Ui.Text(add, "tbxDeliveryName"));
                LoginTests.SetText(add, "tbxDeliveryName", "선릉점");
                Ui.Click(add, "button28");
                Ui.WaitFor(() => !add.Visible);
                lock (_pos.Server.State) Assert.Equal("FD-2002", _pos.Server.State.links.Single().store_code);

                // the socket's reload (6) brings it onto the page; 배달대행 삭제 removes it (cmk103)
                Ui.WaitFor(() => Child(bar, "선릉점 (빠른배달) ★") != null);
                Ui.Run(() => ((Button)Child(bar, "선릉점")).PerformClick());
                Ui.Run(() => ((Button)Child(bar, "배달대행 삭제")).PerformClick());
                Ui.WaitFor(() => Child(bar, "선릉점") == null);
                lock (_pos.Server.State) Assert.Empty(_pos.Server.State.links);
                Assert.Empty(MDeliveryCompany.UserDeliveryList);
            });
        }

        private static void Choose(Form form, string name, string item) => Ui.Run(() =>
        {
            var box = Ui.Find<ComboBox>(form, name);
            box.SelectedItem = item;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        });

        [Fact]
        public void AnAgencyOutsideTheCatalogueIsNotCalled()
        {
            MSystemFont.FontCreate(AutoScaleMode.Font);
            // an order the platform accepted (no new order is left for the next tests' main windows)
            var order = Pos.NewOrder(_pos.Server);
            _pos.Server.SetOrderStatus(order.data.od_idx, 3);
            MOrderList.SetOrderStatus(order.data.od_idx, "3");
            var unknown = new MDeliveryCompany.Delivery { Index = "77", Name = "없는배달", Alias = "없는배달", DslIndex = "1" };
            Ui.Run(() => MDeliveryCompany.UserDeliveryList.Add(unknown));
            try
            {
                var choose = Ui.Run(() =>
                {
                    var popup = new PopUpScreen(null, 12, null, -1, "", -1, null, "", null, order, null, 0);
                    popup.ShowPopupOnBlack(System.Drawing.Point.Empty, null, null, false);
                    return popup;
                });
                Ui.Run(() => ((Button)Child(Ui.Find<TableLayoutPanel>(choose, "tableLayoutPanel1"), "없는배달")).PerformClick());
                Ui.Click(choose, "button68");
                MessageBoxes.WaitFor("메인 배달사 이름을 찾을 수 없습니다");
                Assert.False(choose.IsDisposed);
                Assert.Equal("", ServerOrder(order.data.od_idx).dc_idx);
                Ui.Run(() => choose.Close());
            }
            finally
            {
                Ui.Run(() => MDeliveryCompany.UserDeliveryList.Remove(unknown));
            }
        }
    }
}
