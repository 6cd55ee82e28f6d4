/*
 * PopUpScreen handlers of the store screens: 1 pause / resume shops, 15 origin text, 19 packing discount, 20 people limit, 36 auto-cancel pause notice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Class;
using Lanvero.POS.Controls;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Forms
{
    public partial class PopUpScreen : Form
    {
        // 1 pnShopStop: pause / resume shops (ShopStopPanel list, paging, select all, duration labels)
        private async void setShopStopSet_Click(object sender, EventArgs e)
        {
            // btnStopSet: 체크한 매장마다 영업재개 또는 선택한 시간만큼 일시정지 (무기한은 유형 1, 시간은 유형 2)
            var shops = tblShopStop.Controls.OfType<ShopStopPanel>().Where(x => x.IsChecked).Select(x => x.Shop).ToList();
            if (shops.Count == 0)
            {
                MessageBox.Show(this, "매장을 선택해주세요.");
                return;
            }

            bool changed = _isSelectOpen
                ? await changeShopSaleStatus(shops, _status_sale, "0", "0")
                : await changeShopSaleStatus(shops, _status_pause, _shopStopTime == 0 ? "1" : "2", _shopStopTime.ToString());
            if (changed)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// 매장 영업 상태 변경 (cmk056): 바뀐 상태는 소켓(11)이 매장 목록에 다시 읽어 옵니다.
        /// </summary>
        private async Task<bool> changeShopSaleStatus(List<Shop> shops, string status, string type, string minutes)
        {
            foreach (var shop in shops)
            {
                var response = await MSingleton.ApiRequest.cmk056_sale_status_change(MUserInfo.UIdx, shop.Index, status, type, minutes);
                _logger.Info($"매장 상태 변경 {shop.Index} {status} {type} {minutes}: {response.data.resultCode} {response.data.resultMsg}");
                if (response.data.resultCode != "1")
                {
                    MessageBox.Show(this, response.data.resultMsg);
                    return false;
                }
            }
            return true;
        }

        private void setShopStopClose_Click(object sender, EventArgs e)
        {
            // btnStopCancel, btnStopClose
            Close();
        }

        private void ShopStopListUp_Click(object sender, EventArgs e)
        {
            // btnStopListUp: 이전 페이지
            if (_pnStopListLocation > 0)
            {
                _pnStopListLocation -= _shopPageVisibleCount;
                UpdateStopPageVisibility();
            }
        }

        private void ShopStopListDown_Click(object sender, EventArgs e)
        {
            // btnStopListDown: 다음 페이지
            if (_pnStopListLocation + _shopPageVisibleCount < tblShopStop.Controls.Count)
            {
                _pnStopListLocation += _shopPageVisibleCount;
                UpdateStopPageVisibility();
            }
        }

        private void ShopStopTime_Click(object sender, EventArgs e)
        {
            // lbStopTime10 … lbStopTime0: 이름 끝의 숫자가 일시정지 시간(분), 0은 무기한
            _shopStopTime = ((Label)sender).Name.Replace("lbStopTime", "").ToInteger();
            foreach (Label label in tblShopStopTime.Controls)
            {
                label.BackColor = label == sender ? Color.FromArgb(255, 188, 47) : Color.White;
                label.ForeColor = label == sender ? Color.White : Color.Black;
            }
        }

        private void lbShopStart_Click(object sender, EventArgs e)
        {
            // 영업재개: 시간 선택 숨김
            _isSelectOpen = true;
            lbShopStart.Image = Properties.Resources.그룹_6487;
            lbShopStop.Image = Properties.Resources.사각형_2597;
            tblShopStopTime.Visible = false;
        }

        private void lbShopStop_Click(object sender, EventArgs e)
        {
            // 일시정지: 시간 선택 보임
            _isSelectOpen = false;
            lbShopStart.Image = Properties.Resources.사각형_2597;
            lbShopStop.Image = Properties.Resources.그룹_6487;
            tblShopStopTime.Visible = true;
        }

        private void pbShopStopSelectAll_Click(object sender, EventArgs e)
        {
            // pbShopStopSelectAll, panel22, lbShopStopAll: 보이는 매장 전체 선택 / 해제
            _isAllSelected = !_isAllSelected;
            pbShopStopSelectAll.BackgroundImage = _isAllSelected ? Properties.Resources.그룹_6320 : Properties.Resources.그룹_58651;
            foreach (ShopStopPanel panel in tblShopStop.Controls)
            {
                panel.SetChecked(_isAllSelected);
            }
        }

        private void setShopStopPanel()
        {
            // 매장마다 ShopStopPanel 한 줄, 첫 페이지부터
            foreach (var shop in Shop.ShopList)
            {
                tblShopStop.Controls.Add(new ShopStopPanel(shop));
            }
            // 닫은 뒤에는 줄마다 도는 상태 타이머도 멈추도록
            FormClosed += (s, e) => tblShopStop.Controls.Cast<Control>().ToList().ForEach(row => row.Dispose());
            pbShopStopSelectAll.BackgroundImage = Properties.Resources.그룹_58651;
            // 글자가 높이에 들어가지 않으면 Mono가 그리지 않으므로 글꼴 높이만큼
            lbShopStart.Height = lbShopStop.Height = lbShopStart.PreferredHeight;
            // 한 페이지는 목록 높이에 들어가는 줄 수
            _shopPageVisibleCount = tblShopStop.Controls.Count == 0 ? 1 : Math.Max(1, pnStopList.Height / tblShopStop.Controls[0].Height);
            _pnStopListLocation = 0;
            pnShopStop.Visible = true;
            UpdateStopPageVisibility();
        }

        /// <summary>
        /// 현재 페이지의 매장만 보입니다.
        /// </summary>
        private void UpdateStopPageVisibility()
        {
            for (int i = 0; i < tblShopStop.Controls.Count; i++)
            {
                tblShopStop.Controls[i].Visible = i >= _pnStopListLocation && i < _pnStopListLocation + _shopPageVisibleCount;
            }
        }

        // 15 originWritePop: origin (원산지) text, wired in InitializePrinterAndPromotionPanels
        private void button82_Click(object sender, EventArgs e)
        {
            // 저장: textBox4 → store details, is_origin_check
            if (textBox4.Text.IsEmpty())
            {
                MessageBox.Show(this, "원산지를 입력해주세요.");
                return;
            }

            _store_details.OriginInfor = textBox4.Text;
            is_origin_check = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button83_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button87_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        // 19 discountSetPop: packing discount
        private void button74_Click(object sender, EventArgs e)
        {
            // 적용: 숫자가 아니면 (안내 문구 그대로도) 다시 입력
            if (!int.TryParse(textBox1.Text, out int discount))
            {
                MessageBox.Show(this, "금액을 입력해주세요.");
                return;
            }

            InitialForm.WrapDiscount = discount.ToString();
            ReturnWrapDiscount = discount;
            is_check_wrap_discount = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button75_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button73_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void textBox1_Click(object sender, EventArgs e)
        {
            // placeholder: 안내 문구를 지우고 입력 글자색으로
            if (textBox1.Text == "금액을 입력하세요.")
            {
                textBox1.Text = "";
            }
            textBox1.ForeColor = Color.Black;
        }

        // 20 peopleSetPop: reservation people limit
        private void peopleSetPop_Paint(object sender, PaintEventArgs e) => DrawPopupBorder(sender, e);

        private void button103_Click(object sender, EventArgs e)
        {
            // 적용: 숫자가 아니면 (안내 문구 그대로도) 다시 입력
            if (!int.TryParse(textBox2.Text, out int people))
            {
                MessageBox.Show(this, "인원을 입력해주세요.");
                return;
            }

            InitialForm.PeopleLimit = people.ToString();
            ReturnPeopleLimit = people;
            is_check_people_limit = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button104_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button77_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void textBox2_Click(object sender, EventArgs e)
        {
            // placeholder: 안내 문구를 지우고 입력 글자색으로
            if (textBox2.Text == "예)4인")
            {
                textBox2.Text = "";
            }
            textBox2.ForeColor = Color.Black;
        }

        // 36 autoCancelPop: auto-cancel pause notice
        private async void btnAutoCancelRelase_Click(object sender, EventArgs e)
        {
            // 해지하기: 자동취소로 일시정지된 매장(유형 3)을 영업재개
            if (await changeShopSaleStatus(Shop.ShopList.Where(x => !x.IsOpen && x.SaleStatusType == "3").ToList(), _status_sale, "0", "0"))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void button134_Click(object sender, EventArgs e)
        {
            // btnAutoCancelClose, btnAutoCancelClose_2
            Close();
        }

        private void autoCancelFlickerTimerFunc(object sender, EventArgs e)
        {
            // autoCancelFlickerTimer, 1000 ms: '해지하기' 안내 깜빡임
            label12.Visible = !label12.Visible;
        }

        // storeStopPop (no screen code): old 'pause all shops' confirmation
        private void button32_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button43_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }
    }
}
