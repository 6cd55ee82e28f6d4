/*
 * PopUpScreen's form events and common parts, and the handlers of the order screens (2, 3, 4,
 * 25-28, 96). The other screens' handlers are in
 * PopUpScreen.Agencies.cs, .Store.cs, .Printers.cs and .Promotions.cs. They are grouped by popup screen
 * code and panel (see the switch in PopUpScreen.Screens.cs); a short note after a name says which control or
 * timer uses it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Class;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Forms
{
    public partial class PopUpScreen : Form
    {
        // Form events: load, shown and close of every popup
        private void PopUpScreen_Load(object sender, EventArgs e)
        {
            // Load (PopUpScreen.ShopStopPanelAndForm.Designer.cs); setPopupScreen() has no other caller
            setPopupScreen();
        }

        private void PopUpScreen_Shown(object sender, EventArgs e)
        {
            // 검은 배경 위로 팝업을 앞으로
            Activate();
        }

        private void PopUpScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 팝업의 타이머 정지
            _mentTimer?.Stop();
            _waitDeliveryTimeTimer?.Stop();
            orderPopupTimer?.Stop();
            deliveryCheckPopTimer?.Stop();
            orderCancelCheckPopTimer?.Stop();
            autoCancelFlickerTimer?.Stop();
            CheckCloseTimer?.Stop();
        }

        private void PopUpScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // wired in the constructor (폼 종료시 부모 창 활성화): 검은 배경을 닫고 부모 창을 다시 앞으로
            // (검은 배경은 비활성 폼이라 Mono에서는 Close가 무시되므로 Dispose)
            var owner = _transcParentForm?.Owner;
            _transcParentForm?.Dispose();
            owner?.Activate();
        }

        private void initialzeSettings()
        {
            // runs in setPopupScreen after the fonts, before the screen switch
            // 글꼴 목록에 없는 신규 주문, 주문 거부 화면의 글꼴과 기본 대기 시간
            newOrderAdd.Font = MSystemFont.nfont_b_16;
            newOrderTitle_Label.Font = MSystemFont.nfont_b_18;
            newOrderSub_tbx.Font = MSystemFont.nfont_m_16;
            btWaitTime.Font = upTime.Font = downTime.Font = MSystemFont.nfont_b_22;
            button22.Font = button23.Font = MSystemFont.nfont_b_22;
            waitDeliveryTime = MUserInfo.DefaultDeliveryTime;
        }

        // 2 storeDatePop: date range for the order search
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            // 첫 클릭은 시작일, 두 번째 클릭은 종료일 (끌어서 고른 기간은 그대로)
            if (!_isWaitingForSecondClick || e.Start != e.End)
            {
                _firstClickDate = e.Start;
                _isWaitingForSecondClick = e.Start == e.End;
                _isRangeSelectionMode = !_isWaitingForSecondClick;
                return;
            }

            monthCalendar1.SetSelectionRange(e.Start < _firstClickDate ? e.Start : _firstClickDate, e.Start < _firstClickDate ? _firstClickDate : e.Start);
            _isWaitingForSecondClick = false;
            _isRangeSelectionMode = true;
        }

        private async void button3_Click(object sender, EventArgs e)
        {
            // 선택완료: 조회(cmk021)하는 동안 대기 화면(98)
            FromDate = monthCalendar1.SelectionStart.Date;
            EndDate = monthCalendar1.SelectionEnd.Date;
            storeDatePop.Visible = false;
            pnSerchWaitPanel.Visible = true;

            var response = await MSingleton.ApiRequest.cmk021_myhome_week_price(MUserInfo.UIdx, FromDate.ToDateString(), EndDate.ToDateString(), "");
            if (!response.success)
            {
                MessageBox.Show(this, response.data.resultMsg);
                pnSerchWaitPanel.Visible = false;
                storeDatePop.Visible = true;
                return;
            }

            OrderSearchResult = response.data;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void ResetDateSelectionState()
        {
            // called on every setPopupScreen
            _isRangeSelectionMode = false;
            _isWaitingForSecondClick = false;
            _firstClickDate = DateTime.MinValue;
        }

        // 3 orderNagativePop: reject a new order with a reason
        private async void btRejectComplete_Click(object sender, EventArgs e)
        {
            // 거부완료 / 취소 완료 (4의 취소완료도 여기로): 사유 없이 누르면 사유 선택 안내
            if (_nagative_order == 0)
            {
                MessageBox.Show(this, (orderCancelPop.Visible ? button5 : button22).Text.Trim());
                return;
            }

            var response = await MOrderList.OrderCancel(_cmk_055.data.od_idx, (int)_nagative_order);
            if (!response.success)
            {
                MessageBox.Show(this, response.message);
                return;
            }

            // 주문 취소 완료(28)가 3초 뒤 닫히면 이 화면도 닫는다
            new PopUpScreen(InitialForm, 28, _wait_ordering, -1, "", -1, null, "", null, _cmk_055, null, 0).ShowPopupOnBlack(Location, Size, this, true);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void OrderCancelCodeSet(object sender, EventArgs e)
        {
            // reason buttons of screens 3 and 4; Tag is the OrderCancelCode
            var button = (Button)sender;
            _nagative_order = (OrderCancelCode)button.Tag.ToString().ToInteger();
            foreach (Control control in button.Parent.Controls)
            {
                if (control.Tag != null)
                {
                    control.BackColor = control == button ? Color.FromArgb(255, 188, 47) : Color.White;
                }
            }
        }

        // 4 orderCancelPop: cancel an accepted order with a reason (reason buttons use OrderCancelCodeSet)
        private void btCancelOrder_Click(object sender, EventArgs e)
        {
            // 취소완료
            btRejectComplete_Click(sender, e);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        // 25 newOrderPop: new-order popup
        private void newOrderPop_Paint(object sender, PaintEventArgs e) => DrawPopupBorder(sender, e);

        /// <summary>
        /// 팝업 패널의 1px 테두리 (25 newOrderPop, 20 peopleSetPop, 17 updateInformationPop)
        /// </summary>
        private void DrawPopupBorder(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, ((Control)sender).ClientRectangle, Color.FromArgb(31, 34, 45), ButtonBorderStyle.Solid);
        }

        private async void btAcceptOrder_Click(object sender, EventArgs e)
        {
            // 접수: 접수 완료(26)는 OrderAccept가 띄운다
            _mentTimer.Stop();
            var response = await MOrderList.OrderAccept(InitialForm, _wait_ordering, _cmk_055.data.od_idx, waitDeliveryTime);
            if (response.success)
            {
                Close();
                return;
            }

            // 다른 기기에서 이미 처리된 주문(-1032) 등: 주문 상태가 바뀌었으면 타이머가 닫는다
            MessageBox.Show(this, response.message);
            _mentTimer.Start();
        }

        private void btRejectOrder_Click(object sender, EventArgs e)
        {
            // 거절: 이 주문의 거부 사유 화면(3). 거부되면 타이머가 닫는다
            _mentTimer.Stop();
            new PopUpScreen(InitialForm, 3, _wait_ordering, -1, "", -1, null, "", null, _cmk_055, null, 0).ShowPopupOnBlack(Location, Size, this, true);
            _mentTimer.Start();
        }

        private void button135_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void upTime_MouseDown(object sender, MouseEventArgs e)
        {
            // 한 번 바꾸고, 누르고 있으면 0.5초 뒤부터 계속 (waitDeliveryTimeTimerFunc)
            _waitDeliveryTimeTimer.Tag = 5;
            waitDeliveryTimeTimerFunc(sender, e);
            _waitDeliveryTimeTimer.Interval = 500;
        }

        private void upTime_MouseUp(object sender, MouseEventArgs e)
        {
            _waitDeliveryTimeTimer.Tag = null;
        }

        private void upTime_MouseLeave(object sender, EventArgs e)
        {
            _waitDeliveryTimeTimer.Tag = null;
        }

        private void downTime_MouseDown(object sender, MouseEventArgs e)
        {
            // 한 번 바꾸고, 누르고 있으면 0.5초 뒤부터 계속 (waitDeliveryTimeTimerFunc)
            _waitDeliveryTimeTimer.Tag = -5;
            waitDeliveryTimeTimerFunc(sender, e);
            _waitDeliveryTimeTimer.Interval = 500;
        }

        private void downTime_MouseUp(object sender, MouseEventArgs e)
        {
            _waitDeliveryTimeTimer.Tag = null;
        }

        private void downTime_MouseLeave(object sender, EventArgs e)
        {
            _waitDeliveryTimeTimer.Tag = null;
        }

        private void mentTimer_Tick(object sender, EventArgs e)
        {
            // _mentTimer, 500 ms: 새 주문이 아니게 되면(접수, 거부, 다른 기기에서 처리) 닫고, 처음 한 번 알림음
            if (_cmk_055.data.od_status != "1" && _cmk_055.data.od_status != "2")
            {
                Close();
                return;
            }

            bool isPickup = _cmk_055.data.od_delivery_type.ToInteger() == 2;
            if (_mentTimerCount++ != 0 || !MUserInfo.UseSound || !(isPickup ? MUserInfo.UsePickupSound : MUserInfo.UseDeliverySound))
            {
                return;
            }

            try
            {
                new SoundPlayer(isPickup ? Properties.Resources.packing_audio : Properties.Resources.delivery_audio).Play();
            }
            catch (Exception ex)
            {
                _logger.Error("신규 주문 알림음 재생 오류", ex);
            }
        }

        private void waitDeliveryTimeTimerFunc(object sender, EventArgs e)
        {
            // _waitDeliveryTimeTimer, 100 ms: upTime/downTime을 누르고 있는 동안 5분씩 (5~995분)
            if (_waitDeliveryTimeTimer.Tag is int step)
            {
                waitDeliveryTime = Math.Min(995, Math.Max(5, waitDeliveryTime + step));
                btWaitTime.Text = waitDeliveryTime + "분";
                _waitDeliveryTimeTimer.Interval = 200;
            }
        }

        private void setNewOrderPopup(CMK055 order)
        {
            int type = order.data.od_delivery_type.ToInteger();
            label92.Text = MOrderList.GetOrderDeliveryTypeString(type);
            label92.Left = label91.Right;
            label93.Left = label92.Right;
            newOrderAdd.Text = order.data.od_msg;
            newOrderTitle_Label.Text = $"메뉴 {order.data_sub.Count}개 / {order.data.od_total_amount.ToInteger():n0}원";

            var sb = new StringBuilder();
            foreach (var item in order.data_sub)
            {
                sb.AppendLine($"{item.sb_name} x {item.sb_cnt}");
                foreach (var option in item.option ?? new List<Option>())
                {
                    sb.AppendLine($"   - {option.sbl_group_name} : {option.sbl_name}");
                }
            }
            newOrderSub_tbx.Text = sb.ToString();

            // 포장은 기본 포장 시간, 그 밖에는 기본 배달 시간
            if (type == 2)
            {
                waitDeliveryTime = MUserInfo.DefaultPickupTime;
            }
            btWaitTime.Text = waitDeliveryTime + "분";
        }

        // 26 orderCheckPop: order accepted (closes after 3 s)
        private void button139_Click(object sender, EventArgs e)
        {
            // 확인
            Close();
        }

        private void orderPopupTimerFunc(object sender, EventArgs e)
        {
            // orderPopupTimer, 3000 ms
            Close();
        }

        // 27 deliveryCheckPop: delivery agency called (closes after 3 s)
        private void button142_Click(object sender, EventArgs e)
        {
            // 확인
            Close();
        }

        private void deliveryCheckPopTimerFunc(object sender, EventArgs e)
        {
            // deliveryCheckPopTimer, 3000 ms
            Close();
        }

        // 28 orderCancelCheckPop: order cancelled (closes after 3 s)
        private void button117_Click(object sender, EventArgs e)
        {
            // 확인
            Close();
        }

        private void orderCancelCheckPopTimerFunc(object sender, EventArgs e)
        {
            // orderCancelCheckPopTimer, 3000 ms
            Close();
        }

        // 96 pnCheckPopup: generic confirm popup (ShowCheckPopup)
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // btnCheckOK (Tag "1"), btnCheckCancel (Tag "0")
            DialogResult = ((Control)sender).Tag.ToString() == "1" ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void CheckCloseTimerFunc(object sender, EventArgs e)
        {
            // CheckCloseTimer, CheckCloseTime s
            Close();
        }
    }
}
