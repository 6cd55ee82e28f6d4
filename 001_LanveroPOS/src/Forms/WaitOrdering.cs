/*
 * Runs the main window after login. On load it fetches shops, delivery companies and today's
 * orders, then shows the orders in four status tabs beside a detail pane whose buttons depend on
 * the selected order's status. Changes to orders and to the delivery list arrive as collection and
 * property events, possibly from the socket thread, and are marshalled with BeginInvoke before the
 * tiles, detail pane or delivery page are redrawn. New orders pop up one at a time, oldest first,
 * and each pops up automatically only once. The menu swaps the order view for a settings area
 * whose button bar is rebuilt on every visit, and a highlighted button doubles as the selection
 * state.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Class;
using Lanvero.POS.Controls;
using Lanvero.POS.Data;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;
using log4net;

namespace Lanvero.POS.Forms
{
    /// <summary>
    /// 로그인 후 메인 화면 (주문 접수 대기)
    /// </summary>
    public partial class WaitOrdering : Form
    {
        private ILog _logger = LogManager.GetLogger(typeof(WaitOrdering));
        private readonly LoginForm _login_form;
        private readonly Timer _clock_timer = new Timer();
        private readonly Timer _server_check_timer = new Timer();
        /// <summary>
        /// Cursor position inside the title panel at mouse-down, used as the drag anchor.
        /// </summary>
        private Point _mouse_point;

        // 주문 목록 탭 (0 신규, 1 처리중, 2 완료, 3 취소)
        private int _order_tab = 0;
        /// <summary>
        /// Order currently shown in the detail pane, or null when none is selected. The action
        /// buttons stay hidden while it is null, so their handlers can assume it is set.
        /// </summary>
        private CMK055 _selected_order;
        /// <summary>
        /// Order ids that already got the automatic new-order popup. Only ShowNewOrderPopup adds to
        /// this set and nothing here removes from it, so an order pops up automatically at most
        /// once.
        /// </summary>
        private readonly HashSet<string> _popup_orders = new HashSet<string>();
        /// <summary>
        /// The open new-order popup. While it is non-null, ShowNextNewOrder opens nothing else,
        /// which keeps these popups to one at a time.
        /// </summary>
        private PopUpScreen _new_order_popup;
        /// <summary>
        /// The open server-wait popup. Its FormClosed handler sets it back to null so that a later
        /// outage can show it again.
        /// </summary>
        private PopUpScreen _server_wait_popup;
        /// <summary>
        /// Consecutive one-second ticks without a connection, reset to zero whenever the socket
        /// reports connected.
        /// </summary>
        private int _disconnected_seconds = 0;

        // 설정 화면
        private StoreDetails _store_details;
        private PrinterAdd _printer_add;
        private DCAndCoupon _dc_and_coupon;
        /// <summary>
        /// Cashback rate in percent chosen on the frequent page. It starts at 5 and survives page
        /// redraws, so the matching rate button is highlighted again.
        /// </summary>
        private int _frequent_save = 5;
        /// <summary>
        /// Delivery company picked on the delivery page. It is reset on every redraw because the
        /// buttons that captured the old entries are disposed.
        /// </summary>
        private MDeliveryCompany.Delivery _selected_delivery;
        /// <summary>
        /// The add button of the delivery page. It is disposed as soon as another settings page
        /// rebuilds the bar, so its state tells whether the delivery page is the one showing.
        /// </summary>
        private Button _delivery_add_button;

        /// <summary>
        /// Order log dialog, created on the first menu click and only re-activated on later clicks.
        /// </summary>
        public AlramDialog AlramLog { get; set; }

        /// <summary>
        /// 주문 접수 후 배달대행 호출 여부 (호출 실패 시 해제)
        /// </summary>
        public bool OrderAcceptDeliveryCheck { get; set; }

        /// <summary>
        /// Builds the layout, picks DPI or font scaling from MSingleton.ScaleMode, starts the clock
        /// and subscribes to order, connection and delivery events. The server-check timer is only
        /// configured here; it starts at the end of Load.
        /// </summary>
        public WaitOrdering(LoginForm loginForm)
        {
            InitializeComponent();
            _login_form = loginForm;

            if (MSingleton.ScaleMode == "Dpi")
            {
                AutoScaleDimensions = new SizeF(96F, 96F);
                AutoScaleMode = AutoScaleMode.Dpi;
            }
            else
            {
                AutoScaleDimensions = new SizeF(7F, 12F);
                AutoScaleMode = AutoScaleMode.Font;
            }

            MSingleton.FormHelper.SetStartPosition(this);
            fontAssign();

            _clock_timer.Interval = 1000;
            _clock_timer.Tick += ClockTimer_Tick;
            _clock_timer.Start();

            _server_check_timer.Interval = 1000;
            _server_check_timer.Tick += ServerCheckTimer_Tick;

            // Orders already in the list need their PropertyChanged hooked here; orders added
            // later are hooked in OrderList_CollectionChanged.
            foreach (var order in MOrderList.OrderList)
            {
                order.data.PropertyChanged += Order_PropertyChanged;
            }
            MOrderList.OrderList.CollectionChanged += OrderList_CollectionChanged;
            // These subscriptions are on long-lived shared objects and are removed again in
            // Dispose.
            MSingleton.ConnectManager.WsReconnectEvent += ConnectManager_WsReconnectEvent;
            MSingleton.ConnectManager.ShopForcedPauseEvent += ConnectManager_ShopForcedPauseEvent;
            MDeliveryCompany.UserDeliveryList.CollectionChanged += UserDeliveryList_CollectionChanged;
        }

        private void fontAssign()
        {
            lbTitle.Font = MSystemFont.nfont_b_22;
            lbClock.Font = MSystemFont.nfont_m_16;
            btnWindowMin.Font = MSystemFont.nfont_b_16;
            btnWindowClose.Font = MSystemFont.nfont_b_16;
            foreach (Control control in pnMenu.Controls)
            {
                control.Font = MSystemFont.nfont_m_12;
            }
            // Chained assignment gives all four tab buttons the same font.
            btTabNew.Font = btTabIng.Font = btTabDone.Font = btTabCancel.Font = MSystemFont.nfont_m_12;
            lbDetailTitle.Font = MSystemFont.nfont_b_18;
            tbOrderDetail.Font = MSystemFont.nfont_m_14;
            foreach (Control control in pnOrderButtons.Controls)
            {
                control.Font = MSystemFont.nfont_b_14;
            }
        }

        #region # 화면 로드, 종료

        /// <summary>
        /// The order of steps matters. Printer settings, shops, delivery companies and today's
        /// orders are loaded before the tile list and popups are built from them. The disconnection
        /// watch starts only after those loads, and the update check runs last. Each await resumes
        /// on the UI thread.
        /// </summary>
        private async void WaitOrdering_Load(object sender, EventArgs e)
        {
            _login_form.BaseFormLocation = Location;

            DBClient.Instance.LoadUserPrinterSettings();
            await LoadShopList();
            await LoadDeliveryList();
            await LoadTodayOrders();

            RefreshOrderList();
            ShowOrderDetail(null);
            ShowNextNewOrder();
            _server_check_timer.Start();
            await CheckUpdate();
        }

        /// <summary>
        /// 서버에 새 빌드가 있으면 업데이트 안내(30): 업데이트하면(패처 실행) 프로그램을 닫습니다.
        /// </summary>
        private async Task CheckUpdate()
        {
            // Skips the update prompt when the version request fails or in development builds.
            // Otherwise it compares the server's versionCode with the last dot-separated segment
            // of LoginForm.WELVOTO_VERSION. For example, local "1.2.37" gives 37, so a server code
            // of 38 shows popup 30 while 37 or less returns.
            var response = await MSingleton.ApiRequest.cmk000_get_version_async();
            // 로그인의 버전 확인(PatchCheck)과 같이: 개발 빌드는 업데이트하지 않음
            if (!response.success || MSingleton.IsDevelopment || response.data.versionCode.ToInteger() <= LoginForm.WELVOTO_VERSION.Split('.').Last().ToInteger())
            {
                return;
            }

            // ShowPopup returns only after the popup closes, so DialogResult can be read right
            // away.
            var popup = ShowPopup(30);
            if (popup.DialogResult == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// 매장 목록 (cmk023)
        /// </summary>
        private async Task LoadShopList()
        {
            var response = await MSingleton.ApiRequest.cmk023_shop_list(MUserInfo.UIdx, "");
            // A result code of either "1" or "ok" counts as success. On any other code the
            // previous Shop.ShopList is kept.
            if (response.data.resultCode == "1" || response.data.resultCode == "ok")
            {
                Shop.ShopList = response.data.list.Select(item => new Shop(item)).ToList();
            }
        }

        /// <summary>
        /// 배달대행사 목록 (cmk100)
        /// </summary>
        private async Task LoadDeliveryList()
        {
            var response = await MSingleton.ApiRequest.cmk100_lanvero_delivery_list();
            if (response.success && response.data.list != null)
            {
                // Keeps only the index and name of each company. The detail pane later uses these
                // to turn an order's dc_idx into a company name.
                MDeliveryCompany.DeliveryList = response.data.list.Select(x => new MDeliveryCompany.DeliveryCompany { Index = x.dc_idx, Name = x.dc_name }).ToList();
            }
        }

        /// <summary>
        /// 오늘 주문 (cmk041)
        /// </summary>
        private async Task LoadTodayOrders()
        {
            // Uses the same date as both start and end, so the request covers just the current day
            // by GoogleTimer's clock.
            string today = GoogleTimer.Instance.CurrentTime.ToDateString();
            var response = await MSingleton.ApiRequest.cmk041_order_list_pos(MUserInfo.UId, MUserInfo.UIdx, today, today);
            if (response.success && response.data.list != null)
            {
                MOrderList.AddOrder(response.data);
            }
        }

        private void ClockTimer_Tick(object sender, EventArgs e)
        {
            // Shows month.day(weekday) and a 24-hour time, refreshed every second by _clock_timer.
            lbClock.Text = GoogleTimer.Instance.CurrentTime.ToString("MM.dd(ddd) HH:mm:ss");
        }

        private void WaitOrdering_Move(object sender, EventArgs e)
        {
            // Keeps the login form's BaseFormLocation in step with this window while it is dragged
            // or moved.
            _login_form.BaseFormLocation = Location;
        }

        private void pnTitle_MouseDown(object sender, MouseEventArgs e)
        {
            _mouse_point = new Point(e.X, e.Y);
        }

        private void pnTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Moves the form by the mouse's offset from the anchor. For example, mouse-down at
                // (10,10) and a move event at (15,12) shift the form 5 right and 2 down.
                Location = new Point(Left - (_mouse_point.X - e.X), Top - (_mouse_point.Y - e.Y));
            }
        }

        private void btnWindowMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnWindowClose_Click(object sender, EventArgs e)
        {
            var popup = new PopUpScreen(_login_form, 96, "");
            // Closing the window only happens after the user confirms with OK.
            popup.ShowCheckPopup("프로그램 종료", "프로그램을 종료하시겠습니까?", false, false, 0, this);
            if (popup.DialogResult == DialogResult.OK)
            {
                Close();
            }
        }

        /// <summary>
        /// 로그인 화면은 숨겨져 있으므로 메인 화면을 닫으면 프로그램을 종료합니다.
        /// </summary>
        private void WaitOrdering_FormClosed(object sender, FormClosedEventArgs e)
        {
            _logger.Info("WaitOrdering_FormClosed - 프로그램 종료");
            // Teardown is wrapped so that a failure in any step is logged and the login form is
            // still closed below.
            try
            {
                _clock_timer.Stop();
                _server_check_timer.Stop();
                MSingleton.ConnectManager.Dispose();
                MSystemFont.DisposeFonts();
                DBClient.Instance.Close();
                GoogleTimer.Instance.Stop();
            }
            catch (Exception ex)
            {
                _logger.Error("종료 중 오류", ex);
            }
            // The login form is closed outside the try block, so it closes even if teardown
            // throws.
            _login_form.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooks every handler added in the constructor, including those on individual
            // orders. Otherwise the shared lists and ConnectManager would keep calling into a
            // disposed form.
            if (disposing)
            {
                MOrderList.OrderList.CollectionChanged -= OrderList_CollectionChanged;
                foreach (var order in MOrderList.OrderList)
                {
                    order.data.PropertyChanged -= Order_PropertyChanged;
                }
                MSingleton.ConnectManager.WsReconnectEvent -= ConnectManager_WsReconnectEvent;
                MSingleton.ConnectManager.ShopForcedPauseEvent -= ConnectManager_ShopForcedPauseEvent;
                MDeliveryCompany.UserDeliveryList.CollectionChanged -= UserDeliveryList_CollectionChanged;
                _clock_timer.Dispose();
                _server_check_timer.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region # 서버 연결

        /// <summary>
        /// 소켓이 끊겨 있는 동안 서버 연결 대기 화면(97)을 보여줍니다.
        /// </summary>
        private void ServerCheckTimer_Tick(object sender, EventArgs e)
        {
            // Counts consecutive disconnected ticks. Five ticks at the one-second interval, about
            // 5 seconds of outage, open popup 97. Any connected tick resets the count to 0.
            _disconnected_seconds = MSingleton.ConnectManager.IsConnected ? 0 : _disconnected_seconds + 1;
            // The null check keeps a single wait popup open however long the outage lasts.
            if (_disconnected_seconds >= 5 && _server_wait_popup == null)
            {
                _server_wait_popup = new PopUpScreen(_login_form, 97, this, -1, "", -1, null, "", null, null, null, 0);
                // Clearing the field on close lets the next outage open a fresh popup.
                _server_wait_popup.FormClosed += (s, ev) => _server_wait_popup = null;
                _server_wait_popup.ShowPopupOnBlack(Location, Size, this, false);
            }
        }

        private async void ConnectManager_WsReconnectEvent(object sender, MRecievevArgs e)
        {
            _logger.Info("서버 재연결: " + e.Data);
            _disconnected_seconds = 0;
            // Closing the wait popup triggers its FormClosed handler, which sets
            // _server_wait_popup back to null.
            _server_wait_popup?.Close();
            // Refetches today's orders after the reconnect, so the list reflects what the server
            // now holds.
            await LoadTodayOrders();
        }

        /// <summary>
        /// 주문 자동취소로 매장이 일시정지되면 (소켓 type 8) 안내(36)를 띄웁니다. 해지하기는 그 매장들을 영업재개합니다.
        /// </summary>
        private void ConnectManager_ShopForcedPauseEvent(object sender, MRecievevArgs e)
        {
            _logger.Info("강제 일시중지: " + e.Data);
            ShowPopup(36);
        }

        #endregion

        #region # 주문 목록

        // 소켓 수신 스레드에서 호출됩니다.
        private void OrderList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // BeginInvoke needs a window handle. Events that arrive before the handle exists or
            // after disposal are dropped.
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new Action(() =>
            {
                // NewItems is null for removals and resets, so an empty list stands in to skip the
                // hookup loop.
                foreach (CMK055 order in e.NewItems ?? new List<CMK055>())
                {
                    order.data.PropertyChanged += Order_PropertyChanged;
                }
                RefreshOrderList();
                ShowNextNewOrder();
            }));
        }

        // 주문 상태 변경 (소켓 수신 스레드에서 호출될 수 있음)
        private void Order_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new Action(() =>
            {
                RefreshOrderList();
                // Redraws the detail pane only when the changed data object belongs to the order
                // being shown.
                if (_selected_order != null && _selected_order.data == sender)
                {
                    ShowOrderDetail(_selected_order);
                }
            }));
        }

        private static int OrderTab(CMK055 order)
        {
            // Maps order status to a tab index: 3 gives 1, 4 gives 2, 5 gives 3. Every other
            // value, including 1 and 2, falls into tab 0.
            switch (order.data.od_status.ToInteger())
            {
                case 3: return 1;
                case 4: return 2;
                case 5: return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// 선택된 탭의 주문 타일을 다시 그립니다.
        /// </summary>
        private void RefreshOrderList()
        {
            btTabNew.Text = $"신규 {MOrderList.NewOrderCount}";
            btTabIng.Text = $"처리중 {MOrderList.IngOrderCount}";
            btTabDone.Text = $"완료 {MOrderList.CompleteOrderCount}";
            btTabCancel.Text = $"취소 {MOrderList.CancelOrderCount}";
            foreach (Button tab in new[] { btTabNew, btTabIng, btTabDone, btTabCancel })
            {
                // Each tab button's Tag holds its tab index, set by InitializeTabButton. The
                // button matching _order_tab gets the highlight color.
                tab.BackColor = (int)tab.Tag == _order_tab ? Color.FromArgb(255, 188, 47) : Color.FromArgb(37, 39, 54);
            }

            // Collects the old tiles before the collection is cleared, so they can still be
            // disposed after removal.
            var tiles = tblOrderList.Controls.Cast<Control>().Where(x => x.Tag != null).ToList();
            tblOrderList.SuspendLayout();
            tblOrderList.Controls.RemoveAll();
            tiles.ForEach(x => x.Dispose());

            // Lists only the orders of the current tab, newest first by od_regdate. The previously
            // selected order keeps its highlight.
            foreach (var order in MOrderList.OrderList.Where(x => OrderTab(x) == _order_tab).OrderByDescending(x => x.data.od_regdate).ToList())
            {
                var tile = new OrderPanel(order, OrderPanel_Click);
                tile.SetSelected(order == _selected_order);
                tblOrderList.Controls.Append(tile);
            }
            tblOrderList.ResumeLayout();
        }

        private void btTab_Click(object sender, EventArgs e)
        {
            _order_tab = (int)((Button)sender).Tag;
            RefreshOrderList();
        }

        private void OrderPanel_Click(object sender, EventArgs e)
        {
            var control = sender as Control;
            // Clicks can come from a child control inside a tile, so the loop walks up the parents
            // until it reaches the OrderPanel.
            while (control != null && !(control is OrderPanel))
            {
                control = control.Parent;
            }

            if (control is OrderPanel tile)
            {
                foreach (var other in tblOrderList.Controls.OfType<OrderPanel>())
                {
                    other.SetSelected(other == tile);
                }
                ShowOrderDetail(tile.Order);
            }
        }

        /// <summary>
        /// 새 주문 팝업(25)을 가장 오래된 새 주문부터 하나씩 띄웁니다.
        /// </summary>
        private void ShowNextNewOrder()
        {
            // Returns while a new-order popup is open, or when Define.IsReceiveOrderForcePopup is
            // off.
            if (_new_order_popup != null || !Define.IsReceiveOrderForcePopup)
            {
                return;
            }

            // Picks the oldest order with status 1 or 2 that has not popped up yet.
            var order = MOrderList.OrderList
                .Where(x => (x.data.od_status == "1" || x.data.od_status == "2") && !_popup_orders.Contains(x.data.od_idx))
                .OrderBy(x => x.data.od_regdate).FirstOrDefault();
            if (order != null)
            {
                ShowNewOrderPopup(order);
            }
        }

        private void ShowNewOrderPopup(CMK055 order)
        {
            // btAccept can call this while another popup is open. Closing it first means the
            // queued ShowNextNewOrder from its close handler finds the new popup assigned and
            // returns.
            _new_order_popup?.Close();
            // The id is recorded before showing, so ShowNextNewOrder never picks this order again.
            _popup_orders.Add(order.data.od_idx);

            _new_order_popup = new PopUpScreen(_login_form, 25, this, -1, "", -1, null, "", null, order, null, 0);
            _new_order_popup.FormClosed += (s, e) =>
            {
                _new_order_popup = null;
                Define.IsShowOrderPopup = false;
                // Deferred with BeginInvoke so that the next order's popup opens after this close
                // has finished.
                BeginInvoke(new Action(ShowNextNewOrder));
            };
            Define.IsShowOrderPopup = true;
            _new_order_popup.ShowPopupOnBlack(Location, Size, this, false);
        }

        #endregion

        #region # 주문 상세

        private void ShowOrderDetail(CMK055 order)
        {
            _selected_order = order;
            // Every action button is hidden first, and each branch below turns on only the ones
            // that apply. A null order leaves all of them hidden.
            foreach (Control button in pnOrderButtons.Controls)
            {
                button.Visible = false;
            }

            if (order == null)
            {
                lbDetailTitle.Text = "주문을 선택해주세요";
                tbOrderDetail.Text = "";
                return;
            }

            var data = order.data;
            int deliveryType = data.od_delivery_type.ToInteger();
            int status = data.od_status.ToInteger();
            // Index 0 is unused, so that statuses 1 through 5 index the text directly.
            string[] statusText = { "", "신규 주문", "신규 주문", "처리중", "완료", "취소" };

            lbDetailTitle.Text = $"[{MOrderList.GetOrderDeliveryTypeString(deliveryType)}] 주문번호 {data.od_num}";

            var sb = new StringBuilder();
            // A status outside 1–5 is shown raw. Status 3 appends the delivery time; for example,
            // od_delivery_time "30" gives "처리중 (30분)".
            sb.AppendLine($"주문 상태 : {(status >= 1 && status <= 5 ? statusText[status] : data.od_status)}" + (status == 3 ? $" ({data.od_delivery_time}분)" : ""));
            sb.AppendLine($"주문 시간 : {data.od_regdate}");
            sb.AppendLine($"매장 : {data.od_title}");
            // Only delivery types 1 and 9 print the address. The same two types are the only ones
            // that can get the delivery buttons below.
            if (deliveryType == 1 || deliveryType == 9)
            {
                sb.AppendLine($"주소 : {data.od_addr1} {data.od_addr3}");
                if (data.od_addr2.IsNotEmpty())
                {
                    sb.AppendLine($"       ({data.od_addr2})");
                }
            }
            sb.AppendLine($"연락처 : {data.od_hp}");
            sb.AppendLine($"요청사항 : {data.od_msg}");
            if (data.od_rider_memo.IsNotEmpty())
            {
                sb.AppendLine($"배달 요청 : {data.od_rider_memo}");
            }
            sb.AppendLine("────────────────────────");
            foreach (var item in order.data_sub)
            {
                sb.AppendLine($"{item.sb_name} x {item.sb_cnt}    {item.sb_price:n0}원");
                foreach (var option in item.option ?? new List<Option>())
                {
                    sb.AppendLine($"   - {option.sbl_group_name} : {option.sbl_name}" + (option.sbl_price.ToInteger() != 0 ? $" (+{option.sbl_price.ToInteger():n0}원)" : ""));
                }
            }
            sb.AppendLine("────────────────────────");
            sb.AppendLine($"주문 금액 : {data.od_amount.ToInteger():n0}원");
            sb.AppendLine($"배달팁 : {data.od_delivery_amount.ToInteger():n0}원");
            // Sums the coupon, point, packing, time and stamp amounts into one discount line. For
            // example, 2000 coupon plus 500 point prints "할인 : -2,500원". A zero total prints
            // nothing.
            int discount = data.od_coupon_amount.ToInteger() + data.od_point_amount.ToInteger() + data.od_packing_amount.ToInteger() + data.od_time_amount.ToInteger() + data.od_stemp_amount.ToInteger();
            if (discount != 0)
            {
                sb.AppendLine($"할인 : -{discount:n0}원");
            }
            sb.AppendLine($"결제 금액 : {data.od_total_amount.ToInteger():n0}원 ({data.od_paymethod})");
            if (data.dc_idx.IsNotEmpty() && data.dc_idx != "0")
            {
                // Looks the company name up in the list from LoadDeliveryList. An unknown index
                // leaves the name blank.
                string deliveryName = MDeliveryCompany.DeliveryList.FirstOrDefault(x => x.Index == data.dc_idx)?.Name;
                sb.AppendLine($"배달대행 : {deliveryName}");
            }
            tbOrderDetail.Text = sb.ToString();

            // Accept and reject show for statuses 1 and 2, complete and cancel for status 3.
            btAccept.Visible = btReject.Visible = status == 1 || status == 2;
            btComplete.Visible = btCancel.Visible = status == 3;
            bool isDelivery = status == 3 && (deliveryType == 1 || deliveryType == 9);
            // Counts as called when a company index is set and dor_status is not "99". Cancelling
            // the call is offered only while dor_status is below 4.
            bool isCalled = data.dc_idx.IsNotEmpty() && data.dc_idx != "0" && data.dor_status != "99";
            btDeliveryCall.Visible = isDelivery && !isCalled;
            btDeliveryCancel.Visible = isDelivery && isCalled && data.dor_status.ToInteger() < 4;
            // Call history needs only a non-empty dc_idx, so it also shows when dc_idx is "0".
            btDeliveryHistory.Visible = isDelivery && data.dc_idx.IsNotEmpty();
        }

        /// <summary>
        /// 이 화면 위에 팝업(popUpScreen, 주문 order)을 띄우고 닫힐 때까지 기다립니다
        /// </summary>
        private PopUpScreen ShowPopup(int popUpScreen, CMK055 order = null)
        {
            // The popup is shown over this window and the call returns once it closes. That is why
            // callers read DialogResult and OrderSearchResult directly afterwards.
            var popup = new PopUpScreen(_login_form, popUpScreen, this, -1, "", -1, null, "", null, order, null, 0);
            popup.ShowPopupOnBlack(Location, Size, this, true);
            return popup;
        }

        private void btAccept_Click(object sender, EventArgs e)
        {
            // Accepting reopens the new-order popup for the selected order, even if that order
            // already popped up once.
            ShowNewOrderPopup(_selected_order);
        }

        private void btReject_Click(object sender, EventArgs e)
        {
            ShowPopup(3, _selected_order);
        }

        private async void btComplete_Click(object sender, EventArgs e)
        {
            // A failed completion shows the server message. Any change to the tiles comes back
            // through the order events.
            var response = await MOrderList.OrderComplete(_selected_order.data.od_idx);
            if (!response.success)
            {
                MessageBox.Show(this, response.message);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            ShowPopup(4, _selected_order);
        }

        private void btDeliveryCall_Click(object sender, EventArgs e)
        {
            // The detail pane is redrawn after the call popup closes, so the delivery buttons
            // reflect the new dc_idx and dor_status.
            ShowPopup(12, _selected_order);
            ShowOrderDetail(_selected_order);
        }

        private async void btDeliveryCancel_Click(object sender, EventArgs e)
        {
            // The result message is shown whether the cancel succeeded or not, then the buttons
            // are recomputed.
            var response = await MOrderList.DeliveryCancel(_selected_order.data.od_idx);
            MessageBox.Show(this, response.message);
            ShowOrderDetail(_selected_order);
        }

        private void btDeliveryHistory_Click(object sender, EventArgs e)
        {
            ShowPopup(29, _selected_order);
        }

        /// <summary>
        /// 주문 타일의 배달 칸: 그 주문을 고르고 배달대행 호출(12), 호출한 주문이면 호출 내역(29)
        /// </summary>
        public void OrderPanelDeliveryClick(OrderPanel tile)
        {
            // Selecting the tile first recomputes button visibility for that order, and the
            // visible button then decides which action runs.
            OrderPanel_Click(tile, EventArgs.Empty);
            if (btDeliveryCall.Visible)
            {
                btDeliveryCall_Click(tile, EventArgs.Empty);
            }
            else if (btDeliveryHistory.Visible)
            {
                btDeliveryHistory_Click(tile, EventArgs.Empty);
            }
        }

        #endregion

        #region # 메뉴

        /// <summary>
        /// Bar buttons are disposed through a copy of the collection, because disposing a control
        /// removes it from its parent. The host is only cleared, so the cached pages such as
        /// _store_details survive for reuse.
        /// </summary>
        private void ShowSettingsPage(Control hosted)
        {
            pnOrders.Visible = false;
            pnSettings.Visible = true;
            foreach (Control control in pnSettingsBar.Controls.Cast<Control>().ToList())
            {
                control.Dispose();
            }
            pnSettingsHost.Controls.Clear();
            if (hosted != null)
            {
                pnSettingsHost.Controls.Add(hosted);
            }
        }

        /// <summary>
        /// Returns the new button so that callers can set its Tag or Font, or keep it for later
        /// lookups.
        /// </summary>
        private Button AddSettingsButton(string text, EventHandler onClick, bool selected = false)
        {
            var button = new Button
            {
                BackColor = selected ? Color.FromArgb(255, 188, 47) : Color.White,
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                Font = MSystemFont.nfont_m_14,
                Margin = new Padding(6),
                Size = new Size(180, 56),
                Text = text,
                UseVisualStyleBackColor = false,
            };
            button.Click += onClick;
            pnSettingsBar.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 누른 설정 버튼만 강조
        /// </summary>
        private void SelectSettingsButton(object pressed)
        {
            // Recolors every bar button, action buttons included. The highlight color is also the
            // selection state that SelectedPrinter searches for.
            foreach (Control other in pnSettingsBar.Controls)
            {
                other.BackColor = other == pressed ? Color.FromArgb(255, 188, 47) : Color.White;
            }
        }

        private void btMenuOrder_Click(object sender, EventArgs e)
        {
            pnSettings.Visible = false;
            pnOrders.Visible = true;
            RefreshOrderList();
        }

        private void btMenuLog_Click(object sender, EventArgs e)
        {
            // The dialog is created once and shown modeless, owned by this form. Later clicks only
            // bring it to the front.
            if (AlramLog == null)
            {
                AlramLog = new AlramDialog(this);
                AlramLog.Show(this);
            }
            else
            {
                AlramLog.Activate();
            }
        }

        /// <summary>
        /// 기간별 주문 내역 (2)
        /// </summary>
        private void btMenuSales_Click(object sender, EventArgs e)
        {
            var popup = ShowPopup(2);
            // Nothing changes if the search popup is cancelled or returns no result.
            if (popup.DialogResult != DialogResult.OK || popup.OrderSearchResult == null)
            {
                return;
            }

            // Switches to the order view and clears the selection, then reuses the detail title
            // and text box for the report.
            btMenuOrder_Click(sender, e);
            ShowOrderDetail(null);
            var list = popup.OrderSearchResult.order_list ?? new List<CMK021.OrderList>();
            lbDetailTitle.Text = $"주문 내역 {popup.FromDate.ToDateString()} ~ {popup.EndDate.ToDateString()}";
            var sb = new StringBuilder();
            foreach (var item in list)
            {
                sb.AppendLine($"{item.od_regdate}  {item.od_num}  {MOrderList.GetOrderDeliveryTypeString(item.od_delivery_type.ToInteger())}  {item.od_total_amount.ToInteger():n0}원  {item.payment}" + (item.od_status == "5" ? "  (취소)" : ""));
            }
            sb.AppendLine("────────────────────────");
            // The count includes every row, but the total sums only rows with status "4". For
            // example, a 12,000 row with status 4 and an 8,000 row with status 5 give "2건, 합계
            // 12,000원".
            sb.AppendLine($"{list.Count}건, 합계 {list.Where(x => x.od_status == "4").Sum(x => x.od_total_amount.ToInteger()):n0}원");
            tbOrderDetail.Text = sb.ToString();
        }

        private void btMenuShopStop_Click(object sender, EventArgs e)
        {
            ShowPopup(1);
        }

        /// <summary>
        /// 매장 관리: 매장마다 버튼 하나, 아래에 매장 정보
        /// </summary>
        private void btMenuStore_Click(object sender, EventArgs e)
        {
            // The store page is created on first use and reused afterwards. SetShop(null) resets
            // it until a shop button is pressed.
            _store_details = _store_details ?? new StoreDetails(_login_form);
            ShowSettingsPage(_store_details);
            foreach (var shop in Shop.ShopList)
            {
                AddSettingsButton(shop.Name, (s, ev) =>
                {
                    SelectSettingsButton(s);
                    _store_details.SetShop(shop);
                });
            }
            _store_details.SetShop(null);
        }

        /// <summary>
        /// 프린터: 프린터마다 버튼 하나, 아래에 프린터 설정
        /// </summary>
        private void btMenuPrinter_Click(object sender, EventArgs e)
        {
            _printer_add = _printer_add ?? new PrinterAdd(_login_form, this);
            ShowSettingsPage(_printer_add);
            // The printer button list lives on the login form and is rebuilt on every visit.
            // SelectedPrinter and ChangePrinterButtonText read it.
            _login_form.PrinterBtns = new List<Button>();
            foreach (var print in MPrint.PrintList)
            {
                var button = AddSettingsButton(print.Name, (s, ev) =>
                {
                    SelectSettingsButton(s);
                    // Finds the printer by the button's current text, so a button renamed through
                    // ChangePrinterButtonText still resolves to the renamed printer.
                    _printer_add.setPrinter(MPrint.PrintList.FirstOrDefault(x => x.Name == ((Button)s).Text));
                });
                _login_form.PrinterBtns.Add(button);
            }
            AddSettingsButton("+ 프린터 추가", btPrinterAdd_Click);
            AddSettingsButton("메인 프린터로", btPrinterMain_Click);
            AddSettingsButton("프린터 삭제", btPrinterRemove_Click);
            _printer_add.setPrinter(null);
        }

        private MPrint SelectedPrinter()
        {
            // The selected printer is the first printer button that has the highlight color. With
            // no highlighted button it returns null.
            var button = _login_form.PrinterBtns?.FirstOrDefault(x => x.BackColor == Color.FromArgb(255, 188, 47));
            return button == null ? null : MPrint.PrintList.FirstOrDefault(x => x.Name == button.Text);
        }

        private void btPrinterAdd_Click(object sender, EventArgs e)
        {
            // After the add popup closes, settings are reloaded from the database and the page is
            // rebuilt, so the new printer gets a button.
            ShowPopup(7);
            DBClient.Instance.LoadUserPrinterSettings();
            btMenuPrinter_Click(sender, e);
        }

        private void btPrinterMain_Click(object sender, EventArgs e)
        {
            var print = SelectedPrinter();
            // Does nothing when no printer is selected or the database update returns false.
            if (print != null && DBClient.Instance.SetPrintMain(print))
            {
                DBClient.Instance.LoadUserPrinterSettings();
                MessageBox.Show(this, $"{print.Name} 프린터를 메인 프린터로 설정했습니다.");
            }
        }

        private void btPrinterRemove_Click(object sender, EventArgs e)
        {
            var print = SelectedPrinter();
            if (print != null && DBClient.Instance.RemovePrint(print.Name))
            {
                DBClient.Instance.LoadUserPrinterSettings();
                btMenuPrinter_Click(sender, e);
            }
        }

        /// <summary>
        /// 프린터 이름 변경 시 버튼 문구 변경
        /// </summary>
        public void ChangePrinterButtonText(string oldName, string newName)
        {
            foreach (var button in _login_form.PrinterBtns ?? new List<Button>())
            {
                if (button.Text == oldName)
                {
                    button.Text = newName;
                }
            }
        }

        /// <summary>
        /// 배달대행: 등록된 배달대행사마다 버튼 하나, 추가 / 메인 설정 / 삭제
        /// </summary>
        private void btMenuDelivery_Click(object sender, EventArgs e)
        {
            // The delivery page hosts no control; everything on it lives in the button bar.
            ShowSettingsPage(null);
            _selected_delivery = null;
            // Builds from a copy, because the list can change from socket events.
            foreach (var delivery in MDeliveryCompany.UserDeliveryList.ToList())
            {
                AddSettingsButton($"{delivery.Alias} ({delivery.Name})" + (delivery.IsMain ? " ★" : ""), (s, ev) =>
                {
                    SelectSettingsButton(s);
                    _selected_delivery = delivery;
                });
            }
            // The add button is kept so that UserDeliveryList_CollectionChanged can tell whether
            // this page is still the one showing.
            _delivery_add_button = AddSettingsButton("+ 배달대행 추가", btDeliveryAdd_Click);
            AddSettingsButton("메인 배달대행사로", btDeliveryMain_Click);
            AddSettingsButton("배달대행 삭제", btDeliveryRemove_Click);
        }

        // 배달대행 목록이 바뀌면 (소켓 6 다시 받기, 7 삭제) 보고 있는 배달대행 화면을 다시 그림 (소켓 수신 스레드에서 호출될 수 있음)
        private void UserDeliveryList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }

            BeginInvoke(new Action(() =>
            {
                // The check is false when the button is null or disposed, so only a visible
                // delivery page is redrawn.
                if (pnSettings.Visible && _delivery_add_button?.IsDisposed == false)
                {
                    btMenuDelivery_Click(sender, e);
                }
            }));
        }

        private void btDeliveryAdd_Click(object sender, EventArgs e)
        {
            ShowPopup(6);
            btMenuDelivery_Click(sender, e);
        }

        private async void btDeliveryMain_Click(object sender, EventArgs e)
        {
            if (_selected_delivery == null)
            {
                return;
            }

            // Sets the main company on the server first. Only on success is the local flag updated
            // and the ★ redrawn.
            var response = await MSingleton.ApiRequest.cmk107_shop_delivery_main(_selected_delivery.Index);
            if (response.success)
            {
                MDeliveryCompany.SetMainDelivery(_selected_delivery.Index);
                btMenuDelivery_Click(sender, e);
            }
        }

        private async void btDeliveryRemove_Click(object sender, EventArgs e)
        {
            if (_selected_delivery == null)
            {
                return;
            }

            var response = await MSingleton.ApiRequest.cmk103_shop_delivery_list_remove(_selected_delivery.Index, _selected_delivery.DslIndex);
            // Success needs both the request to succeed and resultCode "1". Otherwise the server's
            // resultMsg is shown.
            if (response.success && response.data.resultCode == "1")
            {
                // Removing the entry also raises CollectionChanged, which queues a redraw on top
                // of the direct call below.
                MDeliveryCompany.UserDeliveryList.Remove(_selected_delivery);
                btMenuDelivery_Click(sender, e);
            }
            else
            {
                MessageBox.Show(this, response.data.resultMsg);
            }
        }

        /// <summary>
        /// 프로모션: 매장마다 버튼 하나, 아래에 타임할인, 바로배달, 쿠폰, 스탬프
        /// </summary>
        private async void btMenuPromotion_Click(object sender, EventArgs e)
        {
            // The promotion page is created once and reused. Its SetShop is awaited both for each
            // shop button and for the initial null state.
            _dc_and_coupon = _dc_and_coupon ?? new DCAndCoupon(_login_form);
            ShowSettingsPage(_dc_and_coupon);
            foreach (var shop in Shop.ShopList)
            {
                AddSettingsButton(shop.Name, async (s, ev) =>
                {
                    SelectSettingsButton(s);
                    await _dc_and_coupon.SetShop(shop);
                });
            }
            await _dc_and_coupon.SetShop(null);
        }

        /// <summary>
        /// 단골캐시백: 매장(여럿)과 적립률을 골라 설정(cmk119, 안내 32) 또는 중지(확인 33, cmk119), 설명(34), 이용약관(35)
        /// </summary>
        private async void btMenuFrequent_Click(object sender, EventArgs e)
        {
            ShowSettingsPage(null);
            foreach (var shop in Shop.ShopList)
            {
                // Each shop's cashback info is awaited in turn, so buttons appear in ShopList
                // order. For example, fc_use "Y" with fc_save "3" labels the button "(3% 적립 중)".
                var info = await MFrequent.GetFrequentInfo(shop.Index);
                var button = AddSettingsButton($"{shop.Name}\r\n({(info?.fc_use == "Y" ? info.fc_save + "% 적립 중" : "미사용")})", (s, ev) =>
                {
                    ((Control)s).BackColor = ((Control)s).BackColor == Color.White ? Color.FromArgb(255, 188, 47) : Color.White;
                });
                // Shop buttons carry their Shop as Tag and toggle independently, allowing several
                // shops to be chosen. FrequentShops collects those that are not white.
                button.Tag = shop;
                button.Font = MSystemFont.nfont_m_12;
            }
            foreach (int save in new[] { 1, 2, 3, 5, 10 })
            {
                var button = AddSettingsButton($"적립률 {save}%", (s, ev) =>
                {
                    _frequent_save = save;
                    // Rate buttons carry an int Tag and are exclusive only among themselves, so
                    // the shop selection is left alone.
                    foreach (Control other in pnSettingsBar.Controls.Cast<Control>().Where(x => x.Tag is int))
                    {
                        other.BackColor = other == s ? Color.FromArgb(255, 188, 47) : Color.White;
                    }
                }, save == _frequent_save);
                button.Tag = save;
            }
            AddSettingsButton("단골캐시백 설정", btFrequentSet_Click);
            AddSettingsButton("단골캐시백 중지", btFrequentStop_Click);
            AddSettingsButton("단골캐시백 설명", (s, ev) => ShowPopup(34));
            AddSettingsButton("이용약관", (s, ev) => ShowPopup(35));
        }

        /// <summary>
        /// 고른 매장들 (없으면 안내)
        /// </summary>
        private List<Shop> FrequentShops()
        {
            // A shop button counts as chosen when it is not white, meaning it was toggled on.
            var shops = pnSettingsBar.Controls.Cast<Control>().Where(x => x.Tag is Shop && x.BackColor != Color.White).Select(x => (Shop)x.Tag).ToList();
            if (shops.Count == 0)
            {
                MessageBox.Show(this, "단골캐시백 매장을 선택해주세요.");
            }
            return shops;
        }

        /// <summary>
        /// 고른 매장들의 단골캐시백을 고른 적립률로 켜거나(use) 끕니다 (cmk119). 서버가 거절하면 그 문구
        /// </summary>
        private async Task<bool> SetFrequent(List<Shop> shops, bool use)
        {
            // Sends the chosen shop indexes joined by commas, for example "12,15", with the
            // current rate. Only a resultMsg of exactly "ok" counts as success.
            var response = await MSingleton.ApiRequest.cmk119_frequent_set(string.Join(",", shops.Select(x => x.Index)), _frequent_save, use);
            if (response.data.resultMsg != "ok")
            {
                MessageBox.Show(this, response.data.resultMsg);
                return false;
            }
            return true;
        }

        private async void btFrequentSet_Click(object sender, EventArgs e)
        {
            var shops = FrequentShops();
            if (shops.Count > 0 && await SetFrequent(shops, true))
            {
                // Popup 32 receives the first shop's name, the shop count and the rate as one
                // comma-joined string, for example "name,2,5". The page is then redrawn to show
                // the new status.
                new PopUpScreen(_login_form, 32, $"{shops[0].Name},{shops.Count},{_frequent_save}").ShowPopupOnBlack(Location, Size, this, true);
                btMenuFrequent_Click(sender, e);
            }
        }

        private async void btFrequentStop_Click(object sender, EventArgs e)
        {
            var shops = FrequentShops();
            if (shops.Count == 0)
            {
                return;
            }

            // Asks for confirmation with popup 33 before the server call. Cancelling leaves
            // cashback unchanged.
            var popup = ShowPopup(33);
            if (popup.DialogResult == DialogResult.OK && await SetFrequent(shops, false))
            {
                btMenuFrequent_Click(sender, e);
            }
        }

        /// <summary>
        /// 공지사항, 업데이트 소식, 새소식, 사용 팁, 검색
        /// </summary>
        private void btMenuBoard_Click(object sender, EventArgs e)
        {
            ShowSettingsPage(null);
            // Each pair holds a button label and the popup code that button opens.
            foreach (var board in new[] { ("공지사항", 16), ("업데이트 소식", 17), ("새소식", 37), ("사용 팁", 38), ("공지 검색", 23), ("업데이트 검색", 24) })
            {
                AddSettingsButton(board.Item1, (s, ev) => ShowPopup(board.Item2));
            }
        }

        #endregion
    }
}
