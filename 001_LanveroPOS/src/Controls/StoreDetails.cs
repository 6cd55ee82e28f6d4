/*
 * Shows one shop's details and lets staff change its order types, pickup discount, reservation
 * head-count limit and origin text. SetShop fills the labels from the shared shop and decodes
 * shop.DeliveryType, a five-digit decimal number with one digit per order type, into
 * _delivery_types, which then drives which check buttons are visible. Each toggle handler first
 * refreshes _delivery_types from the old Access DB if that file exists, then flips one flag. It
 * then re-encodes the flags with setDbOrderType and posts them through sendToserverShopStat. The
 * three edit buttons open a PopUpScreen, update shop and send their own type code.
 */
using log4net;
using Lanvero.POS.Data;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Class;

namespace Lanvero.POS.Controls
{
    public partial class StoreDetails:UserControl
    {
        private ILog _logger = LogManager.GetLogger(typeof(StoreDetails));
        /// <summary>
        /// Shared by every handler; SetShop replaces it, and the edit handlers write new values
        /// into it before sending.
        /// </summary>
        private Shop shop;
        /// <summary>
        /// Holds the origin text; btChangeOrigin_Click passes this control and this value to the
        /// popup, then copies the property into shop.Origin.
        /// </summary>
        public string OriginInfor { get; set; }
        public LoginForm InitialForm { get; set; }

        /// <summary>
        /// One flag per order type, in digit order: delivery, wrap, delivery-visit, reservation,
        /// table. A 1 means enabled. SetShop swaps in a fresh array, and the toggle handlers then
        /// change that array in place.
        /// </summary>
        int[] _delivery_types = new int[5] { 0, 0, 0, 0, 0 };
        /// <summary>
        /// shop may be null here; the labels are filled only when the control becomes visible or
        /// SetShop is called.
        /// </summary>
        public StoreDetails(LoginForm loginForm, Shop shop = null)
        {
            InitializeComponent();
            InitialForm = loginForm;
            if (MSingleton.ScaleMode == "Dpi")
            {
                // Dpi mode scales against a 96 DPI baseline; the other branch scales by font
                // metrics of 7x12 pixels.
                AutoScaleDimensions = new SizeF(96F, 96F);
                AutoScaleMode = AutoScaleMode.Dpi;
            }
            else 
            {
                AutoScaleDimensions = new SizeF(7F, 12F);
                AutoScaleMode = AutoScaleMode.Font;
            }
            this.shop = shop;
            // Each time the control is shown, the labels and buttons are rebuilt from the current
            // shop.
            this.VisibleChanged += StoreDetails_VisibleChanged;
        }

        public void SetShop(Shop shop)
        {
            this.shop = shop;
            // With no shop the control hides itself. Because Visible is now false,
            // StoreDetails_VisibleChanged does not call back in.
            if (shop == null)
            {
                this.Visible = false;
                return;
            }
            // This may raise VisibleChanged, which calls SetShop again with the same shop. The
            // inner call sees no visibility change and only fills fields, so it goes no deeper
            // than one level.
            this.Visible = true;
            this.storeName.Text = shop.Name;
            this.ownerNumber.Text = MUserInfo.UName + "/"+MUserInfo.USaupja;
            this.ownerPhoneNumber.Text = shop.TelNumber;
            this.address.Text = shop.Address_1;
            this.detailAddress.Text = shop.Address_2;
            // For example, 2000 is shown as "2,000원", and 0 as "0원".
            if (shop.PickupDisCount.ToInteger() == 0)
            {
                this.label82.Text = "0원";
            }
            else 
            {
                this.label82.Text = string.Format("{0:n0}", shop.PickupDisCount.ToInteger()) + "원";
            }
            

            // The stored count is shown with the over-limit suffix, e.g. 4 becomes "4인 초과 제한".
            this.label83.Text = shop.ReservationPeopleCount.ToInteger().ToString()+"인 초과 제한";
            OriginInfor = shop.Origin;

            int[] DeliveryTypeValue = new int[5] { 0, 0, 0, 0, 0 };
            int idx = 0;
            int deliveryType = shop.DeliveryType.ToInteger();

            // Decodes from the highest place down. For 10110, the digits at 10000, 100 and 10 are
            // set, giving [1,0,1,1,0], so the delivery, delivery-visit and reservation check
            // buttons are shown. A zero digit only advances idx and i.
            for (int i = 10000; i >= 1;)
            {

                int digit = deliveryType / i;
                if (digit >= 1)
                {
                    DeliveryTypeValue[idx] = digit;
                    deliveryType -= digit * i;

                    i = i / 10;
                    idx++;

                    continue;
                }
                else

                {
                    // For a non-negative value the remainder is never negative, so the else branch
                    // only moves to the next place. A negative DeliveryType leaves remainder < 0
                    // and stops the loop, keeping every flag at 0.
                    int remainder = deliveryType % i;
                    if (remainder>=0)
                    {
                        idx++;
                        i = i / 10;
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }



            }

            // 매장의 현재 주문 종류: 예전 Access DB가 값을 주지 않으면 getDbOrderType 뒤에도 이 값 그대로
            _delivery_types = DeliveryTypeValue;
            // All five check buttons are hidden first, so a flag whose digit is not exactly 1
            // leaves its button hidden. Each Visible change also recolours its label through the
            // *_VisibleChanged handlers.
            this.btDelivery.Visible = this.btWrap.Visible = this.btDeliveryVisit.Visible = this.btReservation.Visible = this.btTable.Visible = false;
            if (DeliveryTypeValue[0] == 1)
            {
                this.btDelivery.Visible = true;
            }
            if (DeliveryTypeValue[1] == 1)
            {
                this.btWrap.Visible = true;

            }
            if (DeliveryTypeValue[2] == 1)
            {
                this.btDeliveryVisit.Visible = true;
            }
            if (DeliveryTypeValue[3] == 1)
            {
                this.btReservation.Visible = true;
            }
            if (DeliveryTypeValue[4] == 1)
            {
                this.btTable.Visible = true;
            }


        }
        /// <summary>
        /// Re-reads shop on every show, so values changed elsewhere on shop appear the next time
        /// the control is displayed.
        /// </summary>
        private void StoreDetails_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SetShop(shop);
            }
        }

        private void StoreDetails_Load(object sender, EventArgs e)
        {
            storeName.Font = MSystemFont.nfont_m_12;
            ownerNumber.Font = MSystemFont.nfont_m_12;
            ownerPhoneNumber.Font = MSystemFont.nfont_m_12;
            address.Font = MSystemFont.nfont_m_12;
            detailAddress.Font = MSystemFont.nfont_m_12;
            label77.Font = MSystemFont.nfont_m_14;
            label78.Font = MSystemFont.nfont_m_14;
            label79.Font = MSystemFont.nfont_m_14;
            label80.Font = MSystemFont.nfont_m_14;
            label81.Font = MSystemFont.nfont_m_14;
            label82.Font = MSystemFont.nfont_m_12;
            label83.Font = MSystemFont.nfont_m_12;
            button65.Font = MSystemFont.nfont_m_16;
            button66.Font = MSystemFont.nfont_m_16;
            button153.Font = MSystemFont.nfont_m_16;
            // Mono는 테두리 칸(label1~5)을 글자 위에 쌓으므로 글자를 앞으로
            foreach (var label in new[] { storeName, ownerNumber, ownerPhoneNumber, address, detailAddress }) label.BringToFront();
        }

        /// <summary>
        /// Turns an order type on by showing its check button over the unchecked one at the same
        /// spot. The four sibling handlers do the same for the other types. Flags are refreshed
        /// from the DB before this flag is set, so the user's choice is not overwritten by the DB
        /// read.
        /// </summary>
        private async void button55_Click_1(object sender, EventArgs e)
        {
            btDelivery.Visible = true;
            btDelivery.BringToFront();
            getDbOrderType();
            _delivery_types[0] = 1;
            await this.sendToserverShopStat("2", setDbOrderType("2"));


        }

        private async void button57_Click_1(object sender, EventArgs e)
        {
            btWrap.Visible = true;
            btWrap.BringToFront();
            getDbOrderType();
            _delivery_types[1] = 1;
            await this.sendToserverShopStat("2", setDbOrderType("2"));
        }

        private async void button61_Click_1(object sender, EventArgs e)
        {
            btDeliveryVisit.Visible = true;
            btDeliveryVisit.BringToFront();
            getDbOrderType();
            _delivery_types[2] = 1;
            await this.sendToserverShopStat("2", setDbOrderType("2"));
        }

        private async void button59_Click_1(object sender, EventArgs e)
        {
            btReservation.Visible = true;
            btReservation.BringToFront();
            getDbOrderType();
            _delivery_types[3] = 1;
            await this.sendToserverShopStat("2", setDbOrderType("2"));

        }

        private async void button63_Click_1(object sender, EventArgs e)
        {
            btTable.Visible = true;
            btTable.BringToFront();
            getDbOrderType();
            _delivery_types[4] = 1;
            await this.sendToserverShopStat("2", setDbOrderType("2"));


        }

        /// <summary>
        /// type selects what changeResult carries: "1" origin text, "2" encoded order types, "3"
        /// pickup discount, "4" reservation limit. On a resultCode other than "1", the server
        /// message is shown and logged.
        /// </summary>
        private async Task sendToserverShopStat(string type, string changeResult)
        {
            try
            {
                var cmk048 = (await MSingleton.ApiRequest.cmk048_shop(Data.Model.MUserInfo.UIdx, shop.Index, type, changeResult)).data;
                if (cmk048 .resultCode!="1")
                {
                    MessageBox.Show(this, cmk048.resultMsg);
                    _logger.Info(cmk048.resultMsg);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the on-screen change and the shop fields stay as
                // already modified even when the send fails.
                _logger.Error("", ex);
            }
        }

        /// <summary>
        /// Overwrites _delivery_types from the old Access DB's rb_shop_list row, using the same
        /// place-value decoding as SetShop.
        /// </summary>
        private void getDbOrderType()
        {
            try
            {
                // 예전 Access DB 파일이 없으면 (마이그레이션 후) 매장의 현재 주문 종류(_delivery_types) 그대로
                if (!File.Exists(Path.Combine(MSingleton.ExecFolder, "Excluded", MSingleton.CfgHelper.GetString("Environment.Access.Data.Source"))))
                {
                    return;
                }
                // shop.Index is converted to an integer before formatting, so only a number
                // reaches the SQL text.
                string sqlCommand = string.Format("SELECT sp_delivery_type FROM rb_shop_list WHERE sp_idx = {0}", shop.Index.ToInteger());
                MVResponse<string> response = MSingleton.LanveroDB.FirstOrString(sqlCommand, "sp_delivery_type");
                if (response.success)
                {

                    int DBDeliveryType = response.data.ToInteger();

                    int idx = 0;

                    for (int i = 10000; i >= 1;)
                    {

                        int digit = DBDeliveryType / i;
                        // Only non-zero digits are written. A zero digit leaves the current flag
                        // as it is, so this read can turn flags on but never clears them.
                        if (digit >= 1)
                        {
                            _delivery_types[idx] = digit;
                            DBDeliveryType = (DBDeliveryType - (digit * i));

                            i = i / 10;
                            idx++;

                            continue;
                        }
                        else

                        {
                            int remainder = DBDeliveryType % i;
                            if (remainder >= 0)
                            {
                                idx++;
                                i = i / 10;
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }



                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("",ex);
            }
        }

        /// <summary>
        /// Builds the value for sendToserverShopStat. For "2" it encodes _delivery_types; for "1",
        /// "3" and "4" it returns the matching shop field. Any other type returns "".
        /// </summary>
        private string setDbOrderType(string type)
        {
            string retValue = "";

            if (type == "1")
            {
                try
                {
                    return shop.Origin;
                }
                catch (Exception ex)
                {
                    _logger.Error("원본수정", ex);
                }

            }
            else if (type == "2")
            {
                try
                {
                    // Inverse of the SetShop decoding: [1,0,1,1,0] gives 10000+100+10 = 10110,
                    // which is also written back to shop.DeliveryType so a later SetShop shows the
                    // same state.
                    int DeliveryTypeValue = 0;
                    if (_delivery_types[0] == 1)
                    {
                        DeliveryTypeValue = 10000;
                    }
                    if (_delivery_types[1] == 1)
                    {
                        DeliveryTypeValue += 1000;

                    }
                    if (_delivery_types[2] == 1)
                    {
                        DeliveryTypeValue += 100;
                    }
                    if (_delivery_types[3] == 1)
                    {
                        DeliveryTypeValue += 10;
                    }
                    if (_delivery_types[4] == 1)
                    {
                        DeliveryTypeValue++;
                    }

                    shop.DeliveryType = DeliveryTypeValue.ToString();
                    return DeliveryTypeValue.ToString();
                }
                catch (Exception ex)
                {
                    _logger.Error("", ex);
                    // If encoding throws, the value sent is "10000", which marks only delivery as
                    // enabled.
                    retValue = "10000";
                }

            }
            else if (type == "3")
            {
                try
                {
                    return shop.PickupDisCount;
                }
                catch (Exception ex)
                {
                    _logger.Error("포장할인", ex);
                    retValue = "";
                }
            }
            else if (type == "4")
            {
                try
                {
                    return shop.ReservationPeopleCount;
                }
                catch (Exception ex)
                {
                    _logger.Error("예약인원", ex);
                    retValue = "";
                }
            }

            return retValue;
        }

        /// <summary>
        /// Turns delivery off by hiding its check button, which exposes the unchecked button
        /// beneath. The four handlers below follow the same steps for the other order types.
        /// </summary>
        private async void button56_Click_1(object sender, EventArgs e)
        {
            btDelivery.Visible = false;
            btDelivery.SendToBack();
            getDbOrderType();
            _delivery_types[0] = 0;
            await this.sendToserverShopStat("2", setDbOrderType("2"));
        }

        private async void button58_Click_1(object sender, EventArgs e)
        {
            btWrap.Visible = false;
            btWrap.SendToBack();
            getDbOrderType();
            _delivery_types[1] = 0;
            await this.sendToserverShopStat("2", setDbOrderType("2"));
        }

        private async void button62_Click_1(object sender, EventArgs e)
        {
            btDeliveryVisit.Visible = false;
            btDeliveryVisit.SendToBack();
            getDbOrderType();
            _delivery_types[2] = 0;
            await this.sendToserverShopStat("2", setDbOrderType("2"));
        }

        private async void button60_Click_1(object sender, EventArgs e)
        {
            btReservation.Visible = false;
            btReservation.SendToBack();
            getDbOrderType();
            _delivery_types[3] = 0;
            await this.sendToserverShopStat("2", setDbOrderType("2"));
        }

        private async void button64_Click_1(object sender, EventArgs e)
        {
            btTable.Visible = false;
            btTable.SendToBack();
            getDbOrderType();
            _delivery_types[4] = 0;
            await this.sendToserverShopStat("2", setDbOrderType("2"));
        }

        /// <summary>
        /// Active order types get a black label and inactive ones grey, the same grey used in the
        /// designer.
        /// </summary>
        private void btndelivery_VisibleChanged(object sender, EventArgs e)
        {
            if (btDelivery.Visible)
            {
                label77.ForeColor = Color.Black;
            }
            else
            {
                label77.ForeColor = Color.FromArgb(151, 153, 161);
            }
        }

        private void btnwrap_VisibleChanged(object sender, EventArgs e)
        {
            if (btWrap.Visible)
            {
                label78.ForeColor = Color.Black;
            }
            else
            {
                label78.ForeColor = Color.FromArgb(151, 153, 161);
            }
        }

        private void deliveryvisit_VisibleChanged(object sender, EventArgs e)
        {
            if (btDeliveryVisit.Visible)
            {
                label79.ForeColor = Color.Black;
            }
            else
            {
                label79.ForeColor = Color.FromArgb(151, 153, 161);
            }
        }

        private void btnreservation_VisibleChanged(object sender, EventArgs e)
        {
            if (btReservation.Visible)
            {
                label80.ForeColor = Color.Black;
            }
            else
            {
                label80.ForeColor = Color.FromArgb(151, 153, 161);
            }
        }

        private void btntable_VisibleChanged(object sender, EventArgs e)
        {
            if (btTable.Visible)
            {
                label81.ForeColor = Color.Black;
            }
            else
            {
                label81.ForeColor = Color.FromArgb(151, 153, 161);
            }

        }

        /// <summary>
        /// Opens popup mode 19 to edit the pickup discount; is_check_wrap_discount is reset to
        /// false before the popup is shown.
        /// </summary>
        private async void button65_Click(object sender, EventArgs e)
        {
            var PopUp = new PopUpScreen(InitialForm, 19, null, -1, null, -1, null, null, null, null, null, 0);
            PopUp.is_check_wrap_discount = false;
           
            PopUp.ShowPopupOnBlack(new Point(InitialForm.BaseFormLocation.X, InitialForm.BaseFormLocation.Y), null, ParentForm,true);
            if (PopUp.DialogResult == DialogResult.OK)
            {
                // The label text comes from InitialForm.WrapDiscount, while the stored value comes
                // from PopUp.ReturnWrapDiscount. If WrapDiscount is empty, the label keeps its old
                // text.
                if (InitialForm.WrapDiscount.IsNotEmpty())
                {
                    this.label82.Text = String.Format("{0:n0}", InitialForm.WrapDiscount.ToInteger()) + "원";
                }
                shop.PickupDisCount = PopUp.ReturnWrapDiscount.ToString();
                // shop.PickupDisCount is set before setDbOrderType("3") runs because that call
                // returns that field.
                await this.sendToserverShopStat("3", setDbOrderType("3"));
            }
        }

        private async void button66_Click(object sender, EventArgs e)
        {
            var PopUp = new PopUpScreen(InitialForm, 20, null, -1, null, -1, null, null, null, null, null, 0);
            PopUp.is_check_people_limit = false;
            PopUp.ShowPopupOnBlack(new Point(InitialForm.BaseFormLocation.X, InitialForm.BaseFormLocation.Y), null, ParentForm,true);
            // Success here is signalled by the popup setting is_check_people_limit back to true,
            // not by DialogResult.
            if (PopUp.is_check_people_limit)
            {
                if (InitialForm.PeopleLimit.IsNotEmpty())
                {
                    this.label83.Text = InitialForm.PeopleLimit + "인 초과 제한";
                }
                // Must be set before setDbOrderType("4"), which reads this field.
                shop.ReservationPeopleCount = PopUp.ReturnPeopleLimit.ToString();

                await this.sendToserverShopStat("4", setDbOrderType("4"));

            }
        }

        private async void btChangeOrigin_Click(object sender, EventArgs e)
        {
            var PopUp = new PopUpScreen(InitialForm, 15, null, 0, null, -1, this, this.OriginInfor, null, null, null, 0);
            PopUp.is_origin_check = false;
            PopUp.ShowPopupOnBlack(new Point(InitialForm.BaseFormLocation.X, InitialForm.BaseFormLocation.Y), null, ParentForm,true);

            // As with the limit popup, is_origin_check is cleared first and is true only if the
            // popup confirmed the change.
            if (PopUp.is_origin_check)
            {
                // The popup received this control, and the new text is taken from OriginInfor
                // rather than from the popup itself.
                shop.Origin = OriginInfor;
                await this.sendToserverShopStat("1", setDbOrderType("1"));
            }
        }
    }
}
