/*
 * Shows a shop's time sale, 바로배달, coupon and stamp settings, and opens PopUpScreen to change them.
 * SetShop fetches the shop's discount management data with cmk025 and fills the status labels, the
 * value labels and the stamp menu choices. Each −/+ button steps its value label through the
 * string array held in that label's Tag. The action buttons open a popup screen with this control
 * passed in, and call SetShop again when the popup ends with OK. The public value labels,
 * SelectTimeDC, SelectMenuIndex and the IsCoupon/IsStemp flags hold the chosen settings.
 */
using log4net;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Class;

namespace Lanvero.POS.Controls
{
    /// <summary>
    /// 할인 / 쿠폰 / 스탬프 관리 화면
    /// </summary>
    public partial class DCAndCoupon : UserControl
    {
        private ILog _logger = LogManager.GetLogger(typeof(DCAndCoupon));
        /// <summary>
        /// Replaced on each successful SetShop. SelectMenuIndex looks up the ssb_idx of the menu
        /// whose sm_name matches itemList_Label's text, giving null when none matches.
        /// </summary>
        private List<CMK025.StampMenuList> _stemp_menus = new List<CMK025.StampMenuList>();

        public LoginForm InitialForm { get; set; }
        public Shop Shop { get; private set; }

        // 발급(31)할 것: 쿠폰 또는 스탬프
        public bool IsCoupon { get; set; }
        /// <summary>
        /// The two issue buttons set this and IsCoupon to opposite values before screen 31 opens.
        /// </summary>
        public bool IsStemp { get; set; }

        // 타임할인 시간 (time_Label의 시간, "100"은 상시)
        public string SelectTimeDC { get; set; } = "3";

        // 스탬프 메뉴 (itemList_Label의 메뉴)
        public string SelectMenuIndex => _stemp_menus.FirstOrDefault(x => x.sm_name == itemList_Label.Text)?.ssb_idx;

        public DCAndCoupon(LoginForm loginForm)
        {
            InitializeComponent();
            InitialForm = loginForm;
            // Uses DPI-based scaling when MSingleton.ScaleMode is "Dpi", otherwise font-based
            // scaling.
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
        }

        /// <summary>
        /// 매장의 할인 관리(cmk025): 진행 중인 타임할인, 바로배달, 스탬프와 스탬프 메뉴
        /// </summary>
        public async Task SetShop(Shop shop)
        {
            this.Shop = shop;
            // A null shop hides the control and stops there, leaving the labels from the previous
            // shop in place.
            this.Visible = shop != null;
            if (shop == null)
            {
                return;
            }

            var response = await MSingleton.ApiRequest.cmk025_myhome_discount_management(shop.Index);
            // Any resultCode other than "1" shows the message and returns before any label is
            // touched.
            if (response.data.resultCode != "1")
            {
                MessageBox.Show(this, response.data.resultMsg);
                _logger.Info(response.data.resultMsg);
                return;
            }
            var data = response.data.data;

            // A time sale counts as running only when time_list exists with a non-empty sale.
            // Otherwise the time and percent labels keep their current values, and only the status
            // and button text change.
            bool isTimeSale = data.time_list?.sale.IsNotEmpty() == true;
            if (isTimeSale)
            {
                SelectTimeDC = data.time_list.hour;
                time_Label.Text = SelectTimeDC == "100" ? "상시" : SelectTimeDC + "시간";
                discountPercent_Label.Text = data.time_list.sale + "%";
            }
            lbTimeSale.Text = isTimeSale ? $"진행 중 ({data.time_list.ts_start_day} ~ {data.time_list.ts_end_day})" : "진행 중인 타임할인이 없습니다.";
            button12.Text = isTimeSale ? "해제하기" : "적용하기";

            var rocket = data.rocket_list?.FirstOrDefault();
            lbRocket.Text = rocket != null ? $"{rocket.sp_rocket_time}부터\r\n{rocket.rocket_time}분간 상위 노출 중입니다.\r\n(오늘 {rocket.rocket_count}회 사용)" : "30분간 상위 노출되며\r\n하루에 3번 사용 가능합니다.";
            button13.Text = rocket != null ? "해제하기" : "시작하기";

            lbCoupon.Text = $"발급 중인 쿠폰 {data.coupon_list?.Count(x => x.cp_use == "Y") ?? 0}건";

            _stemp_menus = data.stamp_menu_list ?? new List<CMK025.StampMenuList>();
            itemList_Label.Tag = _stemp_menus.Select(x => x.sm_name).ToArray();
            // The running stamp is the last stamp_list entry with sts_status "1". The menu label
            // shows that stamp's menu, or else the first menu, or empty text when there are no
            // menus.
            var stemp = data.stamp_list?.LastOrDefault(x => x.sts_status == "1");
            itemList_Label.Text = _stemp_menus.FirstOrDefault(x => x.ssb_idx == stemp?.ssb_idx)?.sm_name ?? _stemp_menus.FirstOrDefault()?.sm_name ?? "";
            if (stemp != null)
            {
                achiveTheQuantity_Label.Text = stemp.sts_free + "개";
                stempCount_Label.Text = stemp.sts_publication_cnt + "개";
            }
            lbStemp.Text = stemp != null ? $"진행 중: {itemList_Label.Text}, 목표 {stemp.sts_free}개" : "진행 중인 스탬프가 없습니다.";
        }

        private void DCAndCoupon_Load(object sender, EventArgs e)
        {
            foreach (Control control in Controls)
            {
                // Buttons wider than 40 (the 244-wide action buttons) get the bold 14 font. The
                // 40-wide −/+ buttons and all labels get the medium 12 font, and the four titles
                // are then raised to bold 16.
                control.Font = control is Button && control.Width > 40 ? MSystemFont.nfont_b_14 : MSystemFont.nfont_m_12;
            }
            label1.Font = label4.Font = label5.Font = label9.Font = MSystemFont.nfont_b_16;
        }

        private void Step_Click(object sender, EventArgs e)
        {
            // − / + : 값 라벨이 고를 수 있는 값(Tag) 중 앞, 뒤 값
            var value = (Label)((Button)sender).Tag;
            var choices = (string[])value.Tag;
            // Example: discountPercent_Label at "10%" is index 1, so + shows "15%"; at "50%", +
            // gives 8, which is out of range, so the text stays. A text not in the list, such as
            // "상시", gives -1, so + moves to the first choice and − does nothing. An empty choice
            // list never changes.
            int index = Array.IndexOf(choices, value.Text) + (((Button)sender).Text == "+" ? 1 : -1);
            if (index >= 0 && index < choices.Length)
            {
                value.Text = choices[index];
            }
            if (value == time_Label)
            {
                // SelectTimeDC follows the label with the 시간 suffix removed, e.g. "4시간" becomes
                // "4".
                SelectTimeDC = time_Label.Text.Replace("시간", "");
            }
        }

        /// <summary>
        /// 팝업을 띄우고, 적용되었으면(OK) 매장 정보를 다시 조회합니다.
        /// </summary>
        private async Task ShowPopup(int popUpScreen)
        {
            var PopUp = new PopUpScreen(InitialForm, popUpScreen, null, -1, null, -1, null, null, null, null, this, 0);
            PopUp.ShowPopupOnBlack(new Point(InitialForm.BaseFormLocation.X, InitialForm.BaseFormLocation.Y), null, ParentForm, true);
            // DialogResult is read once ShowPopupOnBlack returns; only OK reloads the whole
            // control through SetShop with the current shop.
            if (PopUp.DialogResult == DialogResult.OK)
            {
                await SetShop(Shop);
            }
        }

        private async void button12_Click(object sender, EventArgs e)
        {
            // 타임할인 적용 / 해제
            await ShowPopup(21);
        }

        private async void button13_Click(object sender, EventArgs e)
        {
            // 바로배달 시작 / 해제
            await ShowPopup(22);
        }

        private async void btCouponIssue_Click(object sender, EventArgs e)
        {
            // The flags are set before screen 31 is created with this control passed in; the stamp
            // button sets them the other way round.
            IsCoupon = true;
            IsStemp = false;
            await ShowPopup(31);
        }

        private async void btStempIssue_Click(object sender, EventArgs e)
        {
            IsCoupon = false;
            IsStemp = true;
            await ShowPopup(31);
        }

        private async void btCouponList_Click(object sender, EventArgs e)
        {
            await ShowPopup(14);
        }

        private async void btStempList_Click(object sender, EventArgs e)
        {
            await ShowPopup(13);
        }
    }
}
