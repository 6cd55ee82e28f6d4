/*
 * PopUpScreen handlers of the delivery-agency screens: 6 register an agency, 12 call one for an order,
 * 29 the call history.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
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
        // 6 deliveryStoreAddPop: register a delivery agency
        private async void button28_Click(object sender, EventArgs e)
        {
            // 완료: 대행사, 가맹점(대행사가 알려주는 가맹점이 있으면), 별칭을 확인하고 등록(cmk102). 목록은 소켓(6)이 다시 받아온다
            string index = MDeliveryCompany.GetDeliveryIndex(ReturnDeliveryName);
            // InputText returns empty for a box still showing its placeholder, so an untouched
            // alias box fails the check below.
            string alias = InputText(tbxDeliveryName);
            // index is empty when the chosen name maps to no agency. A store is required only when
            // the chosen agency returned stores into comboBox3.
            if (index.IsEmpty() || (comboBox3.Items.Count > 0 && ReturnDeliveryStore.IsEmpty()))
            {
                MessageBox.Show(this, "배달 대행사와 가맹점을 선택해주세요.");
                return;
            }
            if (alias.IsEmpty())
            {
                MessageBox.Show(this, "대행점 별칭을 입력해주세요.");
                return;
            }

            // The id and code are sent as empty text when left at the placeholder, and the store
            // code is null when none was chosen. On a failed call, or a resultCode other than "1",
            // the message is shown and the form stays open.
            var response = await MSingleton.ApiRequest.cmk102_shop_delivery_list_add(index, alias, InputText(vrId), InputText(vrInherenceCode), ReturnDeliveryStore);
            if (!response.success || response.data.resultCode != "1")
            {
                MessageBox.Show(this, response.data.resultMsg);
                return;
            }

            // OK tells the opener that an agency was registered.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button30_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private async void comboBox2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // agency: 그 대행사의 가맹점 목록(cmk106), 부릉이면 아이디와 인증코드 입력
            ReturnDeliveryName = comboBox2.SelectedItem.ToString();
            // Changing the agency clears the previous store choice and list before the new list is
            // fetched, so a store of another agency cannot be submitted.
            ReturnDeliveryStore = null;
            comboBox3.Items.Clear();
            vrId.Visible = vrInherenceCode.Visible = button44.Visible = button45.Visible = ReturnDeliveryName.Contains("부릉");

            var response = await MSingleton.ApiRequest.cmk106_delivery_search(MDeliveryCompany.GetDeliveryIndex(ReturnDeliveryName));
            // The fetched list is kept in comboBox3.Tag so the store handler can map a picked name
            // back to its store_code. A null result becomes an empty list, which leaves comboBox3
            // empty and the store optional.
            comboBox3.Tag = response.data.resultData ?? new List<CMK106.Data>();
            foreach (var store in (List<CMK106.Data>)comboBox3.Tag)
            {
                comboBox3.Items.Add(store.store_name);
            }
        }

        /// <summary>
        /// The picked name always exists in the Tag list because the items were built from it; with
        /// duplicate names the first store's code is used.
        /// </summary>
        private void comboBox3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // store
            ReturnDeliveryStore = ((List<CMK106.Data>)comboBox3.Tag).First(x => x.store_name == comboBox3.SelectedItem.ToString()).store_code;
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            // pictureBox5, button48: open the agency list
            comboBox2.DroppedDown = true;
        }

        private void pictureBox12_Click(object sender, EventArgs e)
        {
            // button46: open the store list
            comboBox3.DroppedDown = true;
        }

        private void textBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // tbxDeliveryName placeholder
            ClearPlaceholder(tbxDeliveryName);
        }

        private void textBox2_MouseDown(object sender, MouseEventArgs e)
        {
            // vrInherenceCode placeholder
            ClearPlaceholder(vrInherenceCode);
        }

        private void vrId_MouseDown(object sender, MouseEventArgs e)
        {
            // vrId placeholder
            ClearPlaceholder(vrId);
        }

        /// <summary>
        /// 안내 문구(연한 글자)를 지우고 입력을 받습니다.
        /// </summary>
        private static void ClearPlaceholder(TextBox textBox)
        {
            // The placeholder is recognised by its light fore colour. The first press clears it
            // and switches to the dark colour, so later presses keep typed text.
            if (textBox.ForeColor == Color.FromArgb(234, 234, 236))
            {
                textBox.Text = "";
                textBox.ForeColor = Color.FromArgb(31, 34, 45);
            }
        }

        /// <summary>
        /// 입력한 글 (안내 문구 그대로면 빈 글)
        /// </summary>
        private static string InputText(TextBox textBox)
        {
            // Typed text is trimmed, e.g. "  A " gives "A".
            return textBox.ForeColor == Color.FromArgb(234, 234, 236) ? "" : textBox.Text.Trim();
        }

        // 12 deliveryChoosePop: choose the delivery agency to call
        private async void button68_Click(object sender, EventArgs e)
        {
            // 확인: 고른 배달대행사 호출. 접수 완료(27)와 실패 안내는 OrderDeliveryCall이 띄운다
            var response = await MOrderList.OrderDeliveryCall(InitialForm, _wait_ordering, _cmk_055.data.od_idx, _cmk_055.data.od_delivery_time.ToInteger(), SelectDeliveryIndex);
            if (response.success)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void button65_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void button131_Click_1(object sender, EventArgs e)
        {
            // + 대행업체 추가: 등록 화면(6). 등록되면 소켓(6)이 목록을 다시 받아오므로 이 화면이 닫힐 때까지 바뀔 때마다 버튼을 다시 만든다
            NotifyCollectionChangedEventHandler changed = (s, ev) =>
            {
                // The rebuild is queued with BeginInvoke on this form's thread, and skipped while
                // the form has no window handle.
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(deliveryAddButton));
                }
            };
            MDeliveryCompany.UserDeliveryList.CollectionChanged += changed;
            // Each click adds one handler and one matching removal on close, so no handler
            // outlives this form.
            FormClosed += (s, ev) => MDeliveryCompany.UserDeliveryList.CollectionChanged -= changed;
            // Screen 6 opens over this form at its location and size.
            new PopUpScreen(InitialForm, 6, _wait_ordering, -1, "", -1, null, "", null, null, null, 0).ShowPopupOnBlack(Location, Size, this, true);
        }

        private void deliveryAddButton()
        {
            // builds the agency buttons in tableLayoutPanel1: 등록된 배달대행사마다 하나, 메인 배달대행사를 고른 채로
            _delivery_buttons.ForEach(x => x.Dispose());
            _delivery_buttons.Clear();
            SelectDeliveryIndex = "";
            // Iterates a copy of the shared list, so the loop does not enumerate UserDeliveryList
            // itself.
            foreach (var delivery in MDeliveryCompany.UserDeliveryList.ToList())
            {
                var button = new Button
                {
                    BackColor = Color.White,
                    Cursor = Cursors.Hand,
                    FlatStyle = FlatStyle.Flat,
                    Font = MSystemFont.nfont_m_12,
                    Margin = new Padding(0, 0, 13, 8),
                    Size = new Size(190, 60),
                    Tag = delivery.Index,
                    Text = $"{delivery.Alias} ({delivery.Name})" + (delivery.IsMain ? " ★" : ""),
                    UseVisualStyleBackColor = false,
                };
                button.FlatAppearance.BorderColor = Color.FromArgb(193, 193, 197);
                button.Click += deliveryButton_Click;
                _delivery_buttons.Add(button);
                tableLayoutPanel1.Controls.Add(button);
                // The main agency is selected through the click handler so its highlight and
                // SelectDeliveryIndex match; if several are main, the last one ends up selected.
                if (delivery.IsMain)
                {
                    deliveryButton_Click(button, EventArgs.Empty);
                }
            }
        }

        private void deliveryButton_Click(object sender, EventArgs e)
        {
            // deliveryAddButton's buttons: 호출할 배달대행사
            SelectDeliveryIndex = ((Button)sender).Tag.ToString();
            foreach (var button in _delivery_buttons)
            {
                // Only the clicked button is highlighted; every other agency button returns to
                // white.
                button.BackColor = button == sender ? Color.FromArgb(255, 188, 47) : Color.White;
            }
        }

        // 29 checkDeliveryCallListPop: delivery call history
        private void setDeliveryCallList()
        {
            // 호출한 지 몇 분 (od_delivery_receive_time)
            int minutes = (int)GoogleTimer.Instance.CurrentTime.Subtract(_cmk_055.data.od_delivery_receive_time.ToDateTime()).TotalMinutes;
            label95.Text = $"{minutes}분 전 배달 대행사 호출완료.";
        }

        private void button119_Click(object sender, EventArgs e)
        {
            // 확인
            Close();
        }
    }
}
