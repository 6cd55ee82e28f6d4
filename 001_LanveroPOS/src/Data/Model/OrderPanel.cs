/*
 * Shows one order as a clickable WinForms card with a type icon, order time, menu summary, payment
 * status, price, and two badges on the right for order and delivery progress. The constructor
 * builds every child control once from Order and then starts two UI timers. The 100 ms timer calls
 * OrderPanelUpdate, which re-derives badge texts, colours and visibility from Order.data. The
 * slower timer asks the server for the same order while its status is 1, 2 or 3 and passes any new
 * state to MOrderList.UpdateOrder, with logging, an alarm-log call and, on acceptance, a receipt
 * print. SetSelected only changes the card's look, and Dispose stops both timers.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Lanvero.POS.Class;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using Lanvero.POS.Properties;
using static Lanvero.POS.Data.Model.MDeliveryCompany;
using Newtonsoft.Json;
using log4net;

namespace Lanvero.POS.Data.Model
{
    /// <summary>
    /// The card is a fixed 320x80 panel whose children sit at hard-coded pixel positions. Changing
    /// the size means moving the labels at x=232 and the price and status row at y=50 as well.
    /// </summary>
    public class OrderPanel : System.Windows.Forms.Panel
    {

        /// <summary>
        /// OrderPanelUpdate and the status poll both reread this object on every tick, so a change
        /// to Order or its data shows on the card at the next 100 ms tick. The poll does nothing
        /// while it is null.
        /// </summary>
        public CMK055 Order { get; set; }
        public bool IsSelected { get; set; }
        /// <summary>
        /// Returns early when the state is unchanged, so repeated calls do not reassign colours.
        /// Deselecting restores the same background colour the constructor sets and removes the
        /// border.
        /// </summary>
        public void SetSelected(bool selected)
        {
            if (IsSelected == selected) return;

            IsSelected = selected;
            if (selected)
            {
                this.BackColor = Color.FromArgb(31, 33, 45);
                this.BorderStyle = BorderStyle.FixedSingle;
            }
            else
            {
                this.BackColor = Color.FromArgb(37, 39, 54);
                this.BorderStyle = BorderStyle.None;
            }
        }
        string[] deliveryTypeList = new string[] { "", "배달", "포장", "방문예약", "배달예약", "테이블오더", "로봇배달", "배송", "택배", "드론배달" };
        /// <summary>
        /// Logger used only by the status poll, for accept, complete and cancel transitions,
        /// order-index mismatches and swallowed exceptions.
        /// </summary>
        ILog _logger = LogManager.GetLogger(typeof(OrderPanel));
        /// <summary>
        /// Fast UI timer. Each tick calls OrderPanelUpdate, so badge text such as remaining minutes
        /// keeps up with the clock.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Server poll timer. It starts at 5 seconds and is slowed to 60 seconds once the stored
        /// order is in status 3.
        /// </summary>
        private Timer _statusCheckTimer;
        private Label payStatusLabel;
        private Label orderCompleteLabel;
        private Label orderPriceLabel;
        private Label deliveryLabel;
        private Label statusLabel;

        /// <summary>
        /// The caller's onClick is attached to the panel and to most child controls, so a click
        /// anywhere on the card reaches the same handler. The exception is deliveryLabel, which
        /// gets deliveryLabel_Click instead.
        /// </summary>
        public OrderPanel(CMK055 order, EventHandler onClick)
        {
            this.Order = order;
            MControlHelper.SetDoubleBuffer(this);

            PictureBox pic = new PictureBox();
            Label time = new Label();
            Label menu = new Label();
            this.payStatusLabel = new Label();
            this.orderCompleteLabel = new Label();
            this.orderPriceLabel = new Label();
            this.deliveryLabel = new Label();
            this.statusLabel = new Label();
            deliveryLabel.Visible = true;
            this.Size = new Size(320, 80);
            this.BackColor = Color.FromArgb(37, 39, 54); // 기본 배경
            this.Margin = new Padding(0);
            Cursor = Cursors.Hand;

            this.Click += onClick;

            // Both codes drive the branches below, and OrderPanelUpdate re-reads them on every
            // tick.
            int od_delivery_type = order.data.od_delivery_type.ToInteger();
            int od_status = order.data.od_status.ToInteger();

            pic.Size = new Size(28, 16);
            pic.BackColor = Color.Transparent;
            // Tag becomes a category code joined with od_status through JoinPipe. Types 0, 1 and 9
            // share code "0" and the delivery icon, and type 2 gets code "1" and the takeout icon.
            // Types 3, 4, 5, 7 and 8 get codes without an image, and a type with no branch, such
            // as 6, leaves Tag unset. Because 9 is caught by the first branch, its Tag is "0"
            // joined with the status.
            if (od_delivery_type == 1 || od_delivery_type == 0 || od_delivery_type == 9)
            {
                pic.Image = Resources.그룹_54;
                this.Tag = "0".JoinPipe(od_status);
            }
            else if (od_delivery_type == 2)
            {
                pic.Image = Resources.그룹_6237;
                this.Tag = "1".JoinPipe(od_status);
            }
            else if (od_delivery_type == 3)
            {
                // 방문예약
                this.Tag = "2".JoinPipe(od_status);
            }
            else if (od_delivery_type == 4)
            {
                // 배달예약
                this.Tag = "3".JoinPipe(od_status);
            }
            else if (od_delivery_type == 5)
            {
                // 테이블오더
                this.Tag = "4".JoinPipe(od_status);
            }
            else if (od_delivery_type == 7)
            {
                // 배송
                this.Tag = "5".JoinPipe(od_status);
            }
            else if (od_delivery_type == 8)
            {
                // 택배
                this.Tag = "6".JoinPipe(od_status);
            }
            else if (od_delivery_type == 9)
            {
                // 드론배달
                this.Tag = "7".JoinPipe(od_status);
            }
            pic.Location = new Point(20, 10);
            pic.SizeMode = PictureBoxSizeMode.StretchImage;
            pic.Cursor = Cursors.Hand;
            pic.Click += onClick;

            // The shown time is the later of registration and payment. For example, registration
            // at 10:00 and payment at 10:05 displays 10:05.
            DateTime orderTime = order.data.od_regdate.ToDateTime() < order.data.od_paydate.ToDateTime() ? order.data.od_paydate.ToDateTime() : order.data.od_regdate.ToDateTime();
            // The month and day prefix appears only when the order date differs from GoogleTimer's
            // current date, so today's orders show just HH:mm.
            string orderTimeStr = orderTime.Date != GoogleTimer.Instance.CurrentDate ? orderTime.ToString("MM월dd일 HH:mm") : orderTime.ToString("HH:mm");
            time.AutoSize = true;
            time.Text = $"{orderTimeStr}";
            time.BackColor = Color.Transparent;
            time.ForeColor = Color.White;
            time.Location = new Point(52, 10);
            time.Font = MSystemFont.nfont_m_12;
            time.Cursor = Cursors.Hand;
            time.Click += onClick;

            menu.Size = new Size(205, 24);
            // With several items the text is the first item's name followed by "외" and the count
            // of the others. Three items named A, B and C give "A 외 2개". No items leave the label
            // empty.
            if (order.data_sub.Count() > 1)
            {
                menu.Text = order.data_sub[0].sb_name + " 외 " + (order.data_sub.Count() - 1).ToString() + "개";
            }
            else if (order.data_sub.Count() == 1)
            {
                menu.Text = order.data_sub[0].sb_name;
            }
            else
            {
                menu.Text = "";
            }

            // Text longer than 14 characters is cut to its first 12 plus "..", so the result is
            // exactly 14 characters and fits the 205 px label.
            if (menu.Text.Length > 14)
            {
                menu.Text = menu.Text.Substring(0, 12) + "..";
            }

            menu.BackColor = Color.Transparent;
            menu.ForeColor = Color.White;
            menu.Location = new Point(20, 26);
            menu.Font = MSystemFont.nfont_m_16;

            menu.Name = order.data_sub.Count() > 0 ? order.data_sub[0].sb_name : "";
            menu.Cursor = Cursors.Hand;

            // Name is assigned a second time here, so the label finally carries the order index
            // rather than the first item's name.
            menu.Name = order.data.od_idx;
            menu.Click += onClick;

            orderPriceLabel.AutoSize = true;
            orderPriceLabel.Location = new Point(70, 50);
            orderPriceLabel.BackColor = Color.Transparent;
            orderPriceLabel.ForeColor = Color.FromArgb(113, 115, 123);
            orderPriceLabel.Font = MSystemFont.nfont_m_12;
            orderPriceLabel.Tag = "price";
            orderPriceLabel.Cursor = Cursors.Hand;
            orderPriceLabel.Click += onClick;

            // The price uses the n0 format, a thousands separator with no decimals, so 12500 is
            // shown as "12,500" followed by "원". Every branch below sets the same price text and
            // differs only in the payment wording and colour.
            int money = order.data.od_total_amount.ToInteger();
            // Pay types 1 and 2 are shown as paid in blue and 3 and 4 as on-site payment in red.
            // Any other value falls back to the paid wording.
            if (order.data.od_pay_type == "1" || order.data.od_pay_type == "2")       //결제완료
            {
                this.payStatusLabel.Text = "결제완료 ";
                this.payStatusLabel.ForeColor = Color.FromArgb(67, 142, 255);
                orderPriceLabel.Text = string.Format("{0:n0}", money) + "원";
            }
            else if (order.data.od_pay_type == "3" || order.data.od_pay_type == "4")    //현장결제
            {
                this.payStatusLabel.Text = "현장결제 ";
                this.payStatusLabel.ForeColor = Color.FromArgb(255, 62, 62);
                orderPriceLabel.Text = string.Format("{0:n0}", money) + "원";
            }
            else // 헛소리 표시가 나오지 않게하기위해 기본 값을 결제완료로 변경
            {
                this.payStatusLabel.Text = "결제완료 ";
                this.payStatusLabel.ForeColor = Color.FromArgb(67, 142, 255);
                orderPriceLabel.Text = string.Format("{0:n0}", money) + "원";
            }

            // This runs after the pay-type block and overrides it. A status of 4 or 5 sets the
            // final label text whatever the pay type was.
            if (od_status == 4)       //결제완료
            {
                this.payStatusLabel.Text = "결제완료 ";
                this.payStatusLabel.ForeColor = Color.FromArgb(67, 142, 255);
                orderPriceLabel.Text = string.Format("{0:n0}", money) + "원";
            }
            else if (od_status == 5)       //결제취소
            {
                this.payStatusLabel.Text = "결제취소 ";
                this.payStatusLabel.ForeColor = Color.FromArgb(255, 62, 62);
                orderPriceLabel.Text = string.Format("{0:n0}", money) + "원";
            }



            this.payStatusLabel.AutoSize = true;
            this.payStatusLabel.Location = new Point(20, 50);
            this.payStatusLabel.BackColor = Color.Transparent;
            this.payStatusLabel.Font = MSystemFont.nfont_m_12;
            this.payStatusLabel.Tag = "status";
            this.payStatusLabel.Cursor = Cursors.Hand;
            this.payStatusLabel.Click += onClick;

            // The completion label starts hidden and has no position of its own. OrderPanelUpdate
            // places it and shows it once the status reaches 4 or 5.
            this.orderCompleteLabel.AutoSize = true;
            this.orderCompleteLabel.BackColor = Color.Transparent;
            this.orderCompleteLabel.Font = MSystemFont.nfont_m_12;
            this.orderCompleteLabel.Visible = false;

            this.orderCompleteLabel.Tag = "statusAdd";
            this.orderCompleteLabel.Click += onClick;
            this.orderCompleteLabel.Visible = false;

            // The right-hand top badge starts as a yellow waiting badge. OrderPanelUpdate rewrites
            // its text on each tick.
            this.statusLabel.Size = new Size(75, 30);
            this.statusLabel.Location = new Point(232, 7);
            this.statusLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.statusLabel.Text = "대기중";
            this.statusLabel.Font = MSystemFont.nfont_m_12;
            this.statusLabel.BackColor = Color.FromArgb(255, 188, 47);
            this.statusLabel.ForeColor = Color.White;
            this.statusLabel.Cursor = Cursors.Hand;
            // Name holds the delivery type code as a number string, normalised through ToInteger.
            this.statusLabel.Name = order.data.od_delivery_type.ToInteger().ToString();
            statusLabel.Click += onClick;
            this.statusLabel.Tag = "statusPanel";

            this.deliveryLabel.Size = new Size(75, 30);
            this.deliveryLabel.Location = new Point(232, 43);
            this.deliveryLabel.TextAlign = ContentAlignment.MiddleCenter;
            // Name carries the order index, the same value written into the menu label's Name.
            this.deliveryLabel.Name = Order.data.od_idx;
            deliveryLabel.Font = MSystemFont.nfont_m_11;
            deliveryLabel.Click += deliveryLabel_Click;
            this.deliveryLabel.Visible = true;

            this.Controls.Add(pic);
            this.Controls.Add(time);
            this.Controls.Add(menu);
            this.Controls.Add(orderPriceLabel);
            this.Controls.Add(orderCompleteLabel);
            this.Controls.Add(payStatusLabel);

            this.Controls.Add(deliveryLabel);
            this.Controls.Add(statusLabel);

            // Windows Forms timers tick on the UI thread, so OrderPanelUpdate can write label
            // properties directly without Invoke. At 100 ms the card is refreshed ten times a
            // second.
            _timer = new Timer();
            _timer.Interval = 100;
            _timer.Tick += Timer_Tick;
            _timer.Start();

            // Started at once, so the first server check happens about five seconds after the card
            // is created.
            _statusCheckTimer = new Timer();
            _statusCheckTimer.Interval = 5000; // 5초
            _statusCheckTimer.Tick += StatusCheckTimer_Tick;
            _statusCheckTimer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            OrderPanelUpdate();
        }

        /// <summary>
        /// Rebuilds badge state from Order.data alone, so it gives the same result whether it is
        /// called by the timer or directly. The branches cover statuses 1 to 5, and any other
        /// status leaves the controls as they were.
        /// </summary>
        public void OrderPanelUpdate()
        {
            try
            {
                int delivery_type = Order.data.od_delivery_type.ToInteger();
                string deliveryIndex = Order.data.dc_idx;
                // DeliveryList comes from the static import of MDeliveryCompany. An unknown dc_idx
                // gives a null company, so deliveryName is null and is treated like an empty name
                // further down.
                var company = DeliveryList.FirstOrDefault(x => x.Index == deliveryIndex);
                string deliveryName = company?.Name;

                int dor_status = Order.data.dor_status.ToInteger();

                DateTime currentTime = GoogleTimer.Instance.CurrentTime;
                DateTime orderTime = Order.data.od_regdate.ToDateTime() < Order.data.od_paydate.ToDateTime() ? Order.data.od_paydate.ToDateTime() : Order.data.od_regdate.ToDateTime();
                int od_status = Order.data.od_status.ToInteger();
                int od_pay_type = Order.data.od_pay_type.ToInteger();

                DateTime deliveryReceiveTime = Order.data.od_delivery_receive_time.ToDateTime();


                int rider_arrive_time = Order.data.rider_arrive_time.ToInteger();
                int od_delivery_time = Order.data.od_delivery_time.ToInteger();


                // Statuses 1 and 2 show the waiting badge, hide the delivery badge and recompute
                // the payment wording with the same rules as the constructor.
                if (od_status == 1 || od_status == 2)
                { // 배달 접수, 예약 배달 접수
                    this.statusLabel.Visible = true;
                    this.statusLabel.Text = " 대기중";
                    this.statusLabel.BackColor = Color.FromArgb(255, 188, 47);
                    this.statusLabel.ForeColor = Color.White;
                    this.statusLabel.Cursor = Cursors.Default;

                    this.deliveryLabel.Visible = false;

                    if (od_pay_type == 1 || od_pay_type == 2)       //결제완료
                    {
                        this.payStatusLabel.Text = "결제완료 ";
                        this.payStatusLabel.ForeColor = Color.FromArgb(67, 142, 255);
                    }
                    else if (od_pay_type == 3 || od_pay_type == 4)    //현장결제
                    {
                        this.payStatusLabel.Text = "현장결제 ";
                        this.payStatusLabel.ForeColor = Color.FromArgb(255, 62, 62);
                    }
                    else // 헛소리 표시가 나오지 않게하기위해 기본 값을 결제완료로 변경
                    {
                        this.payStatusLabel.Text = "결제완료 ";
                        this.payStatusLabel.ForeColor = Color.FromArgb(67, 142, 255);
                    }
                    this.orderCompleteLabel.Visible = false;
                }
                else if (od_status == 3)
                {       // 준비 완료  
                    // A DateTime.MinValue order time skips the countdown and shows the waiting
                    // text instead.
                    if (orderTime != DateTime.MinValue)
                    {
                        int elapsedTime = (int)currentTime.Subtract(orderTime).TotalMinutes;
                        int remainingTime = od_delivery_time - elapsedTime;

                        if (remainingTime > 0)
                        {
                            this.statusLabel.Text = $"{remainingTime}분";
                        }
                        else
                        {
                            statusLabel.Text = "곧 완료";
                        }
                    }
                    else
                    {
                        this.statusLabel.Text = "대기중";
                    }

                    // The delivery badge is made visible here and hidden again further down for
                    // types other than 1, 9 and 2.
                    this.deliveryLabel.Visible = true;
                    // Only types 1 and 9 follow the courier status in dor_status. A dor_status
                    // with no case, such as 3, leaves the badge as the last tick set it.
                    if (delivery_type == 1 || delivery_type == 9)       //배달
                    {
                        switch (dor_status)
                        {

                            case 0:  //배차대기
                                this.deliveryLabel.Text = "배달대행 호출";
                                this.deliveryLabel.BackColor = Color.FromArgb(67, 142, 255);
                                this.deliveryLabel.ForeColor = Color.White;
                                this.deliveryLabel.Cursor = Cursors.Hand;
                                break;
                            case 1:  //배차완료
                                // Without a usable company name, either empty or "0", the badge
                                // keeps offering the courier call in blue. Otherwise it shows the
                                // company name with "완료" in green.
                                this.deliveryLabel.Text = (deliveryName.IsEmpty() || deliveryName == "0") ? "배달대행 호출" : deliveryName + " 완료";
                                this.deliveryLabel.BackColor = (deliveryName.IsEmpty() || deliveryName == "0") ? Color.FromArgb(67, 142, 255) : Color.FromArgb(0, 163, 61);
                                this.deliveryLabel.ForeColor = Color.White;
                                this.deliveryLabel.Cursor = Cursors.Hand;
                                break;
                            case 2:   //픽업중
                                // A rider arrival time of 0 is shown as assigned without a
                                // countdown.
                                if (rider_arrive_time == 0)
                                {
                                    this.deliveryLabel.Text = "배차 완료";
                                    this.deliveryLabel.BackColor = Color.FromArgb(26, 54, 97);
                                    this.deliveryLabel.ForeColor = Color.White;
                                    this.deliveryLabel.Cursor = Cursors.Default;
                                }
                                else
                                {
                                    // A receive time more than 7 days away from now in either
                                    // direction skips the countdown and shows "곧 도착". Because of
                                    // the short-circuit, a DateTime.MinValue receive time is
                                    // caught by the first test before AddDays(-7) is tried.
                                    if (deliveryReceiveTime.AddDays(7) < currentTime || deliveryReceiveTime.AddDays(-7) > currentTime)
                                    {
                                        this.deliveryLabel.Text = "곧 도착";
                                    }
                                    else
                                    {
                                        // Remaining minutes are the rider's arrival minutes minus
                                        // the absolute whole minutes since the receive time. For
                                        // example, 20 minus 8 gives 12, formatted by ToMinutes,
                                        // while 0 or less shows "곧 도착". Because of Math.Abs, a
                                        // receive time in the future counts down the same way as
                                        // one in the past.
                                        int remainingTime = rider_arrive_time - Math.Abs((int)currentTime.Subtract(deliveryReceiveTime).TotalMinutes);
                                        this.deliveryLabel.Text = remainingTime > 0 ? remainingTime.ToMinutes() : "곧 도착";
                                    }
                                    this.deliveryLabel.BackColor = Color.FromArgb(26, 54, 97);
                                    this.deliveryLabel.ForeColor = Color.White;
                                    this.deliveryLabel.Cursor = Cursors.Default;
                                }
                                break;
                            case 4:   //배달중
                                this.deliveryLabel.Text = "배달 중";
                                this.deliveryLabel.BackColor = Color.FromArgb(26, 54, 97);
                                this.deliveryLabel.ForeColor = Color.White;
                                this.deliveryLabel.Cursor = Cursors.Default;
                                break;
                            case 5:   //완료
                                this.deliveryLabel.Text = "배달 완료";
                                this.deliveryLabel.BackColor = Color.FromArgb(26, 54, 97);
                                this.deliveryLabel.ForeColor = Color.White;
                                this.deliveryLabel.Cursor = Cursors.Default;
                                break;

                            case 99: //호출 취소됨
                                this.deliveryLabel.Text = "호출 취소됨";
                                this.deliveryLabel.BackColor = Color.FromArgb(255, 62, 62);
                                this.deliveryLabel.ForeColor = Color.White;
                                this.deliveryLabel.Cursor = Cursors.Hand;
                                break;
                        }
                    }
                    else if (delivery_type == 2)        // 포장 주문
                    {
                        this.deliveryLabel.Text = "포장";
                        this.deliveryLabel.BackColor = Color.FromArgb(37, 54, 87);
                        this.deliveryLabel.ForeColor = Color.FromArgb(75, 77, 87);
                        deliveryLabel.Cursor = Cursors.Default;
                    }
                    else
                    {
                        this.deliveryLabel.Visible = false;
                    }
                    this.orderCompleteLabel.Visible = false;
                }
                else if (od_status == 4 || od_status == 5)
                {          // 배달 완료 , 취소
                    this.statusLabel.Visible = false;
                    this.deliveryLabel.Visible = false;

                    this.payStatusLabel.Text = od_status == 4 ? "결제완료 " : "결제취소 ";
                    this.payStatusLabel.ForeColor = od_status == 4 ? Color.FromArgb(67, 142, 255) : Color.FromArgb(255, 62, 62);

                    // Placed just to the right of the auto-sized price label, using its current
                    // width. A price label at x=70 that is 60 px wide puts this label at x=130 on
                    // the same row.
                    orderCompleteLabel.Location = new Point(orderPriceLabel.Location.X + orderPriceLabel.Size.Width, orderPriceLabel.Location.Y);
                    // Text is a middle dot, the type name from
                    // MOrderList.GetOrderDeliveryTypeString, then "완료" or "취소".
                    orderCompleteLabel.Text = "· " + MOrderList.GetOrderDeliveryTypeString(delivery_type) + " " + (od_status == 4 ? "완료" : "취소");
                    orderCompleteLabel.ForeColor = od_status == 4 ? Color.FromArgb(255, 188, 47) : Color.FromArgb(255, 62, 62);
                    this.orderCompleteLabel.Visible = true;
                }
            }
            catch (ObjectDisposedException) { }  // System.ObjectDisposedException: 'Cannot access a disposed object. Object name: 'System.Windows.Forms.Timer'.' 해결법 : Control.InvokeRequired 속성으로 체크 => 효과 없음!
            catch (InvalidOperationException) { }
        }
        
        /// <summary>
        /// Runs only while the stored status is 1, 2 or 3, and statuses 4 and 5 end the polling
        /// work for good. It fetches the order by od_idx and ignores any response whose resultCode
        /// is not "1". It acts only when the server status has moved on, or, for stored status 3,
        /// also refreshes when the server still reports 3. Any exception is logged instead of
        /// thrown, which matters because async void would otherwise raise it on the UI thread.
        /// </summary>
        private async void StatusCheckTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (Order == null || (Order.data.OdStatus != "1" && Order.data.OdStatus != "2" && Order.data.OdStatus != "3")) return;

                var response = await MSingleton.ApiRequest.cmk043_order_view(MUserInfo.UId, MUserInfo.UIdx, Order.data.od_idx);
                if (response.data.resultCode != "1") return;

                var originalOrder = Order;
                var orderData = response.data;

                // Guards against the response describing a different order. On a mismatch it logs
                // both order numbers and leaves the stored order untouched.
                if (originalOrder.data.od_idx != orderData.data.od_idx)
                {
                    _logger.Error($"주문 번호가 다릅니다 [ 주문 번호 : {originalOrder.data.od_num} % {orderData.data.od_num} ]");
                    return;
                }

                switch (originalOrder.data.OdStatus)
                {
                    case "1":
                    case "2":
                        if (orderData.data.OdStatus == "3")
                        {
                            // PosAccept means the order was accepted on this POS, so the server
                            // change is not handled a second time here.
                            if (originalOrder.PosAccept)
                                return;

                            _logger.Info($"타 플랫폼에서 주문 접수 [ 주문 번호 : {originalOrder.data.od_num} ]");

                            if (originalOrder.data.OdStatus == "1" || originalOrder.data.OdStatus == "2")
                            {        //처리 대기, 처리중 인 경우, 1번 무조건 처리되기에 해당 조건이 있다고 봄.
                                MOrderList.UpdateOrder(originalOrder, orderData);
                                await MSingleton.ApiRequest.cmk108_alram_log_insert(originalOrder.data.od_num, originalOrder.data.od_idx, "주문이 접수되었습니다");
                                // Prints only when printing is enabled, the order was not accepted
                                // on this POS and no receipt has been printed yet. IsPrinted is
                                // set only after PrintBillNew returns, so a missing printer leads
                                // to the message box and no print is recorded.
                                if (MUserInfo.UsePrint && !originalOrder.PosAccept && !originalOrder.IsPrinted)
                                {
                                    _logger.Info($"주문 출력 [ 주문 번호 : {originalOrder.data.od_num} ]");
                                    if (MPrint.PrintCount == 0)
                                    {
                                        MessageBox.Show(MSingleton.FormHelper.CallCenter("설정 된 프린터가 없습니다.\r\n프린터를 설정해주세요."));
                                    }
                                    else
                                    {
                                        MPrintSetting.Instance.PrintBillNew(originalOrder, GoogleTimer.Instance.CurrentTime, false);
                                        originalOrder.IsPrinted = true;
                                    }
                                }
                            }
                        }
                        else if (orderData.data.OdStatus == "4")
                        {
                            // PosComplete suppresses handling a completion or cancellation that
                            // was already done on this POS. The same guard is used in the status 3
                            // branch.
                            if (originalOrder.PosComplete)
                                return;

                            _logger.Info($"주문 완료 [ 주문 번호 : {originalOrder.data.od_num} ]");
                            MOrderList.UpdateOrder(originalOrder, orderData);
                            await MSingleton.ApiRequest.cmk108_alram_log_insert(orderData.data.od_num, orderData.data.od_idx, "주문이 완료되었습니다");
                        }
                        else if (orderData.data.OdStatus == "5")
                        {
                            if (originalOrder.PosComplete)
                                return;

                            _logger.Info($"주문 취소 [ 주문 번호 : {originalOrder.data.od_num} ]");
                            MOrderList.UpdateOrder(originalOrder, orderData);
                            await MSingleton.ApiRequest.cmk108_alram_log_insert(orderData.data.od_num, orderData.data.od_idx, "주문이 취소되었습니다");
                        }
                        break;

                    case "3":
                        // Once the stored order is accepted, the poll slows to one request a
                        // minute, which is enough to catch completion or cancellation.
                        _statusCheckTimer.Interval = 60000;
                        if (orderData.data.OdStatus == "3")
                        {
                            // While the server still reports status 3, the order is refreshed on
                            // every poll so that courier fields such as dor_status and arrival
                            // times reach the card.
                            MOrderList.UpdateOrder(originalOrder, orderData);
                        }
                        else if (orderData.data.OdStatus == "4")
                        {
                            if (originalOrder.PosComplete)
                                return;

                            _logger.Info($"주문 완료 [ 주문 번호 : {originalOrder.data.od_num} ]");
                            MOrderList.UpdateOrder(originalOrder, orderData);
                            await MSingleton.ApiRequest.cmk108_alram_log_insert(orderData.data.od_num, orderData.data.od_idx, "주문이 완료되었습니다");
                        }
                        else if (orderData.data.OdStatus == "5")
                        {
                            if (originalOrder.PosComplete)
                                return;

                            _logger.Info($"주문 취소 [ 주문 번호 : {originalOrder.data.od_num} ]");
                            MOrderList.UpdateOrder(originalOrder, orderData);
                            await MSingleton.ApiRequest.cmk108_alram_log_insert(orderData.data.od_num, orderData.data.od_idx, "주문이 취소되었습니다");
                        }
                        break;

                    case "4":
                    case "5":
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
            }
        }

        /// <summary>
        /// The delivery badge does not use the card's shared click handler. It passes this panel to
        /// OrderPanelDeliveryClick on the hosting WaitOrdering form, and nothing happens when the
        /// panel is not on such a form.
        /// </summary>
        private void deliveryLabel_Click(object sender, EventArgs e)
        {
            int delivery_type = Order.data.od_delivery_type.ToInteger();
            string courier = Order.data.dc_idx;
            string delivery_status = Order.data.dor_status;
            // 배달대행 호출 / 호출 내역: 메인 화면이 주문 상세의 버튼처럼 연다
            (FindForm() as WaitOrdering)?.OrderPanelDeliveryClick(this);
        }

        /// <summary>
        /// Both timers are stopped and disposed before the base dispose, so no tick runs against
        /// the disposed labels. Setting the fields to null keeps a second Dispose call from
        /// touching them again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_timer != null)
                {
                    _timer.Stop();
                    _timer.Dispose();
                    _timer = null;
                }

                if (_statusCheckTimer != null)
                {
                    _statusCheckTimer.Stop();
                    _statusCheckTimer.Dispose();
                    _statusCheckTimer = null;
                }

                if (deliveryLabel != null)
                {
                    deliveryLabel.Click -= deliveryLabel_Click;
                }
            }
            base.Dispose(disposing);
        }
    }
}
