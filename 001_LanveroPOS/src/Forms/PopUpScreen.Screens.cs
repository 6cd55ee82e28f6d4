/*
 * Prepares a multipurpose popup form in three steps: every control gets one of the shared
 * MSystemFont fonts, date selection and settings are reset, and then the _popup_screen code makes
 * exactly one panel visible. That panel is filled from state the form already holds, such as
 * _cmk_055, selectedPrint, _dc_and_coupon, _message_text, DeliverySendTime and the Check* fields.
 * Several codes also start Windows Forms timers whose Tick handlers take over once the panel is
 * showing, for example the new-order timers and the 3-second confirmation timers. Two codes await
 * list loading, so the panel appears before its data arrives.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Lanvero.POS.Class;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;
using POS;

namespace Lanvero.POS.Forms
{
    public partial class PopUpScreen : Form
    {
        /// <summary>
        /// Runs once to prepare the popup. Fonts are set first, then ResetDateSelectionState and
        /// initialzeSettings run, and finally one switch chooses the panel. The method is async
        /// void. Cases 13 and 14 await, so the caller regains control at that await while the list
        /// is still loading. From that point on, any exception is raised on the UI synchronization
        /// context instead of reaching the caller.
        /// </summary>
        private async void setPopupScreen()
        {
            //설정 폰트 적용
            label6.Font = MSystemFont.nfont_b_18;
            // Bold size 22 is the default for buttons, labels and inputs across the panels. The
            // exceptions in this block (bold 18, 20 and 14) are assigned to individual controls,
            // so a new control needs its own line here to match.
            button35.Font = MSystemFont.nfont_b_22;
            button36.Font = MSystemFont.nfont_b_22;
            label85.Font = MSystemFont.nfont_b_22;
            label51.Font = MSystemFont.nfont_b_22;
            label52.Font = MSystemFont.nfont_b_22;
            label53.Font = MSystemFont.nfont_b_22;
            label54.Font = MSystemFont.nfont_b_22;
            label55.Font = MSystemFont.nfont_b_22;
            label56.Font = MSystemFont.nfont_b_22;
            label58.Font = MSystemFont.nfont_b_22;
            label59.Font = MSystemFont.nfont_b_22;
            label60.Font = MSystemFont.nfont_b_22;
            label61.Font = MSystemFont.nfont_b_22;
            label62.Font = MSystemFont.nfont_b_22;
            label57.Font = MSystemFont.nfont_b_22;
            label63.Font = MSystemFont.nfont_b_22;
            label64.Font = MSystemFont.nfont_b_22;
            label65.Font = MSystemFont.nfont_b_22;
            label66.Font = MSystemFont.nfont_b_22;
            label67.Font = MSystemFont.nfont_b_22;
            label68.Font = MSystemFont.nfont_b_22;
            label69.Font = MSystemFont.nfont_b_22;
            label70.Font = MSystemFont.nfont_b_22;
            label71.Font = MSystemFont.nfont_b_22;
            label72.Font = MSystemFont.nfont_b_22;
            label73.Font = MSystemFont.nfont_b_22;
            label74.Font = MSystemFont.nfont_b_22;
            label75.Font = MSystemFont.nfont_b_22;
            label76.Font = MSystemFont.nfont_b_22;
            label77.Font = MSystemFont.nfont_b_22;
            label84.Font = MSystemFont.nfont_b_22;
            button39.Font = MSystemFont.nfont_b_22;
            button40.Font = MSystemFont.nfont_b_22;
            label89.Font = MSystemFont.nfont_b_22;
            button114.Font = MSystemFont.nfont_b_22;
            button115.Font = MSystemFont.nfont_b_22;
            cbPrinters.Font = MSystemFont.nfont_b_22;
            textBox1.Font = MSystemFont.nfont_b_22;
            label9.Font = MSystemFont.nfont_b_22;
            button131.Font = MSystemFont.nfont_b_22;
            textBox2.Font = MSystemFont.nfont_b_22;
            label49.Font = MSystemFont.nfont_b_22;
            label50.Font = MSystemFont.nfont_b_22;
            button74.Font = MSystemFont.nfont_b_22;
            button75.Font = MSystemFont.nfont_b_22;
            button104.Font = MSystemFont.nfont_b_22;
            button103.Font = MSystemFont.nfont_b_22;
            button1.Font = MSystemFont.nfont_b_20;
            button3.Font = MSystemFont.nfont_b_22;
            button4.Font = MSystemFont.nfont_b_22;
            button5.Font = MSystemFont.nfont_b_22;
            button6.Font = MSystemFont.nfont_b_22;
            button7.Font = MSystemFont.nfont_b_22;
            button8.Font = MSystemFont.nfont_b_22;
            button9.Font = MSystemFont.nfont_b_22;
            button10.Font = MSystemFont.nfont_b_22;
            button11.Font = MSystemFont.nfont_b_22;
            button12.Font = MSystemFont.nfont_b_22;
            btCancelOrder.Font = MSystemFont.nfont_b_22;
            btRejectComplete.Font = MSystemFont.nfont_b_22;
            button16.Font = MSystemFont.nfont_b_22;
            button17.Font = MSystemFont.nfont_b_22;
            button15.Font = MSystemFont.nfont_b_22;
            button18.Font = MSystemFont.nfont_b_22;
            button19.Font = MSystemFont.nfont_b_22;
            button20.Font = MSystemFont.nfont_b_22;
            button21.Font = MSystemFont.nfont_b_22;
            button22.Font = MSystemFont.nfont_b_22;
            button23.Font = MSystemFont.nfont_b_22;
            button26.Font = MSystemFont.nfont_b_22;
            button27.Font = MSystemFont.nfont_b_22;
            button140.Font = MSystemFont.nfont_b_22;
            button31.Font = MSystemFont.nfont_b_22;
            button41.Font = MSystemFont.nfont_b_22;
            button32.Font = MSystemFont.nfont_b_22;
            btAcceptOrder.Font = MSystemFont.nfont_b_22;
            btRejectOrder.Font = MSystemFont.nfont_b_22;
            label97.Font = MSystemFont.nfont_b_22;
            label96.Font = MSystemFont.nfont_b_22;
            label91.Font = MSystemFont.nfont_b_22;
            label92.Font = MSystemFont.nfont_b_22;
            label93.Font = MSystemFont.nfont_b_18;
            button109.Font = MSystemFont.nfont_b_22;
            button110.Font = MSystemFont.nfont_b_22;
            button112.Font = MSystemFont.nfont_b_22;
            button28.Font = MSystemFont.nfont_b_22;
            button30.Font = MSystemFont.nfont_b_22;

            // Date selection state is reset on every preparation, before any panel is chosen. Case
            // 2 only makes storeDatePop visible and does no reset of its own, so it depends on
            // this call.
            ResetDateSelectionState();

            button50.Font = MSystemFont.nfont_b_22;
            button53.Font = MSystemFont.nfont_b_22;
            button54.Font = MSystemFont.nfont_b_22;
            label2.Font = MSystemFont.nfont_b_22;
            label3.Font = MSystemFont.nfont_b_22;
            tbxDeliveryName.Font = MSystemFont.nfont_b_22;
            vrInherenceCode.Font = MSystemFont.nfont_b_22;
            vrId.Font = MSystemFont.nfont_b_22;
            tbxPrinterName.Font = MSystemFont.nfont_b_22;
            label4.Font = MSystemFont.nfont_b_22;
            button56.Font = MSystemFont.nfont_b_22;
            button57.Font = MSystemFont.nfont_b_22;
            button59.Font = MSystemFont.nfont_b_22;
            button60.Font = MSystemFont.nfont_b_22;
            button67.Font = MSystemFont.nfont_b_22;
            button68.Font = MSystemFont.nfont_b_22;
            button78.Font = MSystemFont.nfont_b_22;

            printerRenameSet.Font = MSystemFont.nfont_b_22;
            button128.Font = MSystemFont.nfont_b_22;
            button129.Font = MSystemFont.nfont_b_22;
            label90.Font = MSystemFont.nfont_b_20;
            textBox5.Font = MSystemFont.nfont_b_20;

            radioButton1.Font = MSystemFont.nfont_b_22;
            radioButton2.Font = MSystemFont.nfont_b_22;
            radioButton3.Font = MSystemFont.nfont_b_22;
            radioButton4.Font = MSystemFont.nfont_b_22;
            radioButton5.Font = MSystemFont.nfont_b_22;
            radioButton6.Font = MSystemFont.nfont_b_22;
            radioButton7.Font = MSystemFont.nfont_b_22;
            radioButton8.Font = MSystemFont.nfont_b_22;
            radioButton9.Font = MSystemFont.nfont_b_22;
            radioButton10.Font = MSystemFont.nfont_b_22;
            radioButton11.Font = MSystemFont.nfont_b_22;
            radioButton12.Font = MSystemFont.nfont_b_22;
            radioButton13.Font = MSystemFont.nfont_b_22;
            radioButton14.Font = MSystemFont.nfont_b_22;
            button84.Font = MSystemFont.nfont_b_22;

            button71.Font = MSystemFont.nfont_b_22;
            label5.Font = MSystemFont.nfont_b_22;
            button89.Font = MSystemFont.nfont_b_22;
            button90.Font = MSystemFont.nfont_b_22;
            button98.Font = MSystemFont.nfont_b_22;
            button102.Font = MSystemFont.nfont_b_22;
            button82.Font = MSystemFont.nfont_b_22;
            button83.Font = MSystemFont.nfont_b_22;
            button91.Font = MSystemFont.nfont_b_22;
            button100.Font = MSystemFont.nfont_b_22;
            comboBox2.Font = MSystemFont.nfont_b_22;
            comboBox3.Font = MSystemFont.nfont_r_12;

            label1.Font = MSystemFont.nfont_b_22;
            label11.Font = MSystemFont.nfont_b_14;
            label14.Font = MSystemFont.nfont_b_22;

            button136.Font = MSystemFont.nfont_b_22;
            button117.Font = MSystemFont.nfont_b_22;
            button118.Font = MSystemFont.nfont_b_22;
            label94.Font = MSystemFont.nfont_b_22;
            button119.Font = MSystemFont.nfont_b_22;
            button120.Font = MSystemFont.nfont_b_22;

            button137.Font = MSystemFont.nfont_b_22;
            button139.Font = MSystemFont.nfont_b_22;
            button142.Font = MSystemFont.nfont_b_22;

            label7.Font = MSystemFont.nfont_b_22;
            label8.Font = MSystemFont.nfont_b_22;
            button122.Font = MSystemFont.nfont_b_22;
            button123.Font = MSystemFont.nfont_b_22;
            button124.Font = MSystemFont.nfont_b_22;
            button126.Font = MSystemFont.nfont_b_22;
            button138.Font = MSystemFont.nfont_b_22;
            button144.Font = MSystemFont.nfont_b_22;
            button145.Font = MSystemFont.nfont_b_22;


            //배달 달력
            monthCalendar1.Font = MSystemFont.nfont_m_16;
            
            // From here on, controls use medium and regular weights at smaller sizes instead of
            // the bold 22 default used above.
            btAcceptOrder2.Font = MSystemFont.nfont_b_22;
            btRejectOrder2.Font = MSystemFont.nfont_b_22;
            textBox3.Font = MSystemFont.nfont_m_18;
            button66.Font = MSystemFont.nfont_m_12;
            button148.Font = MSystemFont.nfont_m_12;
            button79.Font = MSystemFont.nfont_m_12;
            button80.Font = MSystemFont.nfont_m_12;
            button81.Font = MSystemFont.nfont_m_12;
            button95.Font = MSystemFont.nfont_m_12;
            button92.Font = MSystemFont.nfont_m_12;
            button147.Font = MSystemFont.nfont_m_12;
            button93.Font = MSystemFont.nfont_m_12;
            button96.Font = MSystemFont.nfont_m_12;
            label95.Font = MSystemFont.nfont_m_22;
            label98.Font = MSystemFont.nfont_m_16;
            label99.Font = MSystemFont.nfont_m_16;
            button45.Font = MSystemFont.nfont_m_14;
            textBox6.Font = MSystemFont.nfont_m_22;
            textBox4.Font = MSystemFont.nfont_r_18;
            label88.Font = MSystemFont.nfont_r_16;
            label87.Font = MSystemFont.nfont_r_12;
            // This assignment replaces the nfont_m_16 set on the calendar earlier, so the calendar
            // ends up in regular size 12.
            monthCalendar1.Font = MSystemFont.nfont_r_12;

            //단골캐시백
            btnFrequentTitle.Font = MSystemFont.nfont_b_22;
            lbFrequentDetail.Font = MSystemFont.nfont_b_16;
            btnFrequentCheck.Font = MSystemFont.nfont_b_22;

            //자동취소
            btnAutoCancelTop.Font = MSystemFont.nfont_b_16;
            lbAutoCancel.Font = MSystemFont.nfont_r_12;
            label10.Font = MSystemFont.nfont_r_12;
            label12.Font = MSystemFont.nfont_r_12;
            label13.Font = MSystemFont.nfont_r_12;
            btnAutoCancelClose_2.Font = MSystemFont.nfont_b_16;
            btnAutoCancelRelase.Font = MSystemFont.nfont_b_16;
            // The search wait overlay starts hidden so that it appears only when code 98 shows it.
            pnSerchWaitPanel.Visible = false;

            //새로추가된 쉐도우 대기창
            lbSearchWaitLabel.Font = MSystemFont.nfont_b_22;
            lbSearchWaitText.Font = MSystemFont.nfont_b_18;

            //새로추가된 이쁜 대기창
            pnServerWait.Visible = false;
            lbServerWait.Font = MSystemFont.nfont_b_22;
            lbServerWait.Text = "서버 연결 중입니다\r\n 잠시만 기다려 주세요";

            //이쁜 확인창
            btnCheckOK.Font = MSystemFont.nfont_b_22;
            btnCheckCancel.Font = MSystemFont.nfont_b_22;
            lbCheckTitle.Font = MSystemFont.nfont_b_22;
            lbCheckText.Font = MSystemFont.nfont_b_18;

            //이쁜 정지팝업 설정
            lbStopTitle.Font = MSystemFont.nfont_b_22;
            lbShopStart.Font = MSystemFont.nfont_b_22;
            lbShopStop.Font = MSystemFont.nfont_b_22;
            btnStopSet.Font = MSystemFont.nfont_b_18;
            btnStopCancel.Font = MSystemFont.nfont_b_18;
            lbStopTime10.Font = MSystemFont.nfont_b_20;
            lbStopTime30.Font = MSystemFont.nfont_b_20;
            lbStopTime60.Font = MSystemFont.nfont_b_20;
            lbStopTime180.Font = MSystemFont.nfont_b_20;
            lbStopTime360.Font = MSystemFont.nfont_b_20;
            lbStopTime1440.Font = MSystemFont.nfont_b_20;
            lbStopTime0.Font = MSystemFont.nfont_b_20;
            lbShopStopAll.Font = MSystemFont.nfont_b_16;

            // initialzeSettings runs after every font is assigned and before the switch, so
            // whatever it prepares is in place before any case reads state or reveals a panel.
            initialzeSettings();

            // Each handled code reveals a single panel. Codes without a case, such as 5 or
            // anything from 39 to 95, match nothing, so no panel is made visible here.
            switch (_popup_screen)
            {
                case 1:
                    setShopStopPanel();
                    break;
                case 2:
                    storeDatePop.Visible = true;
                    break;
                case 3:

                    // Status is compared as an integer. Values 1 or 2 give the reject-complete
                    // label and 3 gives the cancel-complete label. Any other status keeps the
                    // button's existing text. _cmk_055 and its data must already be set before
                    // code 3 is used.
                    if (_cmk_055.data.od_status.ToInteger() == 1 || _cmk_055.data.od_status.ToInteger() == 2)
                    {
                        btRejectComplete.Text = "거부 완료";
                    }
                    else if(_cmk_055.data.od_status.ToInteger() == 3)
                    {
                        btRejectComplete.Text = "취소 완료";
                    }
                    orderNagativePop.Visible = true;
                    break;
                case 4:
                    orderCancelPop.Visible = true;
                    break;
                case 6:
                    deliveryStoreAddPop.Visible = true;
                    // Agency names are appended in DeliveryList order to whatever comboBox2
                    // already contains. Nothing clears the list here.
                    foreach (var item in MDeliveryCompany.DeliveryList)
                    {
                        comboBox2.Items.Add(item.Name);
                    }
                    break;
                case 7:
                    printAddPop.Visible = true;
                    break;
                case (int)COMMON.PopUp_Load_Type.PRINTER_BILL_COUNT:
                    bill_2Pop.Visible = true;
                    SetCountPictures();
                    try
                    {
                        // When selectedPrint is null, the panel shows with its pictures untouched.
                        // BillCount values 0 to 5 each raise one picture and lower another. For
                        // example, 2 brings pictureBox73 to the front and sends pictureBox42 back.
                        // Counts outside 0 to 5 change nothing.
                        if (selectedPrint != null)
                        {
                            switch (selectedPrint.BillCount)
                            {
                                case 0:
                                    pictureBox71.BringToFront();
                                    pictureBox44.SendToBack();
                                    break;
                                case 1:
                                    pictureBox72.BringToFront();
                                    pictureBox43.SendToBack();
                                    break;
                                case 2:
                                    pictureBox73.BringToFront();
                                    pictureBox42.SendToBack();
                                    break;
                                case 3:
                                    pictureBox74.BringToFront();
                                    pictureBox41.SendToBack();
                                    break;
                                case 4:
                                    pictureBox75.BringToFront();
                                    pictureBox40.SendToBack();
                                    break;
                                case 5:
                                    pictureBox76.BringToFront();
                                    pictureBox39.SendToBack();
                                    break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure while reordering the pictures is logged and ends the case.
                        // bill_2Pop was made visible before the try, so the panel still shows.
                        _logger.Error("PrintSetting printBills", e);
                        break;
                    }
                    break;
                case (int)COMMON.PopUp_Load_Type.PRINTER_PORT:
                    printPortChoosePop.Visible = true;
                    break;
                case (int)COMMON.PopUp_Load_Type.PRINTER_CHIT_COUNT:
                    bilPop.Visible = true;
                    SetCountPictures();
                    try
                    {
                        if (selectedPrint != null)
                        {
                            // Uses the same scheme as the bill count, but driven by ChitCount. For
                            // example, a count of 4 brings pictureBox81 to the front and sends
                            // pictureBox27 back.
                            switch (selectedPrint.ChitCount)
                            {
                                case 0:
                                    pictureBox77.BringToFront();
                                    pictureBox1.SendToBack();
                                    break;
                                case 1:
                                    pictureBox78.BringToFront();
                                    pictureBox2.SendToBack();
                                    break;
                                case 2:
                                    pictureBox79.BringToFront();
                                    pictureBox11.SendToBack();
                                    break;
                                case 3:
                                    pictureBox80.BringToFront();
                                    pictureBox26.SendToBack();
                                    break;
                                case 4:
                                    pictureBox81.BringToFront();
                                    pictureBox27.SendToBack();
                                    break;
                                case 5:
                                    pictureBox82.BringToFront();
                                    pictureBox28.SendToBack();
                                    break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Same handling as the bill case: bilPop is already visible, so only the
                        // picture order is left incomplete.
                        _logger.Error("PrintSetting printChits", e);
                        break;
                    }
                    break;
                case (int)COMMON.PopUp_Load_Type.PRINTER_BAUD_RATE:
                    boardratePop.Visible = true;
                    // 8, 10과 같이 프린터의 현재 전송속도를 표시
                    var currentBaudrate = groupBox1.Controls.OfType<RadioButton>().FirstOrDefault(x => x.Tag.ToString() == selectedPrint?.PrintSerial.BaudRate.ToString());
                    if (currentBaudrate != null)
                    {
                        currentBaudrate.Checked = true;
                    }
                    break;
                case 12:
                    deliveryChoosePop.Visible = true;
                    // The panel is made visible first, and then deliveryAddButton builds its
                    // contents.
                    deliveryAddButton();
                    break;
                case 13:
                    statementStampPop.Visible = true;
                    // The panel becomes visible before the await, so it shows while checkStempList
                    // loads. Execution resumes on the UI thread, through the Windows Forms
                    // synchronization context, once loading completes. checkCouponList in case 14
                    // follows the same pattern.
                    await checkStempList();
                    break;
                case 14:
                    statementCoupon.Visible = true;
                    await checkCouponList();
                    break;
                case 15:
                    originWritePop.Visible = true;
                    // The text box starts from _origin_info, so editing begins from the stored
                    // text, not from an empty field.
                    textBox4.Text = _origin_info;
                    break;
                case 16:
                    noticePostPop.Visible = true;
                    setBoardPost(BoardType.Notice);
                    // The scroll limit is set after setBoardPost fills the panel and is fixed at
                    // 4500 whatever the post length. The notice, update, new and tip boards all
                    // share this step.
                    panel2.VerticalScroll.Maximum = 4500;
                    break;
                case 17:
                    updateInformationPop.Visible = true;
                    setBoardPost(BoardType.Update);
                    panel2.VerticalScroll.Maximum = 4500;
                    break;
                case (int)COMMON.PopUp_Load_Type.PRINTER_ARRANGEMENT:
                    printerRenamePop.Visible = true;
                    break;
                case 19:
                    discountSetPop.Visible = true;
                    break;
                case 20:
                    peopleSetPop.Visible = true;
                    break;
                case 21:
                    // The text currently on _dc_and_coupon.button12 picks the mode. While it shows
                    // the apply label, this popup offers to apply the time discount. Otherwise it
                    // offers to release it, and button35 and label85 change to match.
                    if (_dc_and_coupon.button12.Text == "적용하기")
                    {
                        // A SelectTimeDC of "100" means the discount has no time window, so only
                        // the discount percent follows the always-on wording.
                        if (_dc_and_coupon.SelectTimeDC == "100")
                        {
                            textBox3.Text = $"상시 진행, {_dc_and_coupon.discountPercent_Label.Text}";
                        }
                        else
                        {
                            // The number of hours comes from the time label with its hour suffix
                            // removed. For example, "3시간" becomes 3, and at a current time of
                            // 14:20 the text reads "14:20~17:20(3시간, <percent>)". Only hours and
                            // minutes are printed, so a window from 23:00 plus 3 hours shows as
                            // "23:00~02:00".
                            var timeInt = _dc_and_coupon.time_Label.Text.Replace("시간", "").ToInteger();
                            textBox3.Text = GoogleTimer.Instance.CurrentTime.ToString("HH:mm") + "~" + GoogleTimer.Instance.CurrentTime.AddHours(timeInt).ToString("HH:mm") + $"({_dc_and_coupon.time_Label.Text}, {_dc_and_coupon.discountPercent_Label.Text})";
                        }
                        button35.Text = "적용";
                        label85.Text = "타임할인 적용";
                    }
                    else
                    {
                        if (_dc_and_coupon.SelectTimeDC == "100")
                        {
                            textBox3.Text = $"상시 진행, {_dc_and_coupon.discountPercent_Label.Text}";
                        }
                        else
                        {
                            var timeInt = _dc_and_coupon.time_Label.Text.Replace("시간", "").ToInteger();
                            textBox3.Text = $"{GoogleTimer.Instance.CurrentTime.ToString("HH:mm")}~{GoogleTimer.Instance.CurrentTime.AddHours(timeInt).ToString("HH:mm")}({_dc_and_coupon.time_Label.Text}, {_dc_and_coupon.discountPercent_Label.Text})";
                        }
                        button35.Text = "해제";
                        label85.Text = "타임할인 해제";
                    }
                    timeDiscountPop.Visible = true;
                    break;
                case 22:
                    barodelPop.Visible = true;
                    // The text on _dc_and_coupon.button13 picks between starting and releasing,
                    // and label88 and button39 are set to match that choice.
                    if (_dc_and_coupon.button13.Text == "시작하기")
                    {
                        label88.Text = "30분간 상위 노출되며 하루에 3번 사용 가능합니다.";
                        button39.Text = "시작";
                    }
                    else
                    {
                        label88.Text = "바로배달을 해제 하시겠습니까?";
                        button39.Text = "해제";
                    }
                    break;
                case 23:
                    searchPop.Visible = true;
                    // Codes 23 and 24 share searchPop. IsNoticeSerch records which of the two
                    // opened it: true for 23 and false for 24.
                    IsNoticeSerch = true;
                    break;
                case 24:
                    searchPop.Visible = true;
                    IsNoticeSerch = false;
                    break;
                case 25:
                    newOrderPop.Visible = true;
                    // The counter is reset before the timers start so that tick counting begins at
                    // zero for this popup. mentTimer_Tick fires every 500 ms and
                    // waitDeliveryTimeTimerFunc every 100 ms. Both timers are created here on each
                    // use of this code, and setNewOrderPopup then fills the panel from _cmk_055.
                    _mentTimerCount = 0;
                    _mentTimer = new Timer();
                    _mentTimer.Interval = 500;
                    _mentTimer.Tick += mentTimer_Tick;
                    _mentTimer.Start();
                    _waitDeliveryTimeTimer = new Timer();
                    _waitDeliveryTimeTimer.Interval = 100;
                    _waitDeliveryTimeTimer.Tick += waitDeliveryTimeTimerFunc;
                    _waitDeliveryTimeTimer.Start();
                    setNewOrderPopup(_cmk_055);
                    break;
                case 26:
                    orderCheckPop.Visible = true;
                    // DeliverySendTime is shown as a number of minutes. The 3000 ms timer hands
                    // control to orderPopupTimerFunc about three seconds after the panel appears.
                    // Codes 27 and 28 use the same pattern with their own timers.
                    label7.Text = $"{DeliverySendTime}분 주문접수 완료되었습니다.";

                    orderPopupTimer = new Timer();
                    orderPopupTimer.Interval = 3000;
                    orderPopupTimer.Tick += orderPopupTimerFunc;
                    orderPopupTimer.Start();
                    break;
                case 27:
                    deliveryCheckPop.Visible = true;


                    var delivery = "";

                    // The agency name comes from one of two sources. When SelectDeliveryIndex is
                    // set, the entry with that Index is taken from DeliveryList. Otherwise the
                    // first UserDeliveryList entry marked IsMain is used.
                    if (SelectDeliveryIndex.IsNotEmpty())
                    {
                        var deliveryInfo = MDeliveryCompany.DeliveryList.FirstOrDefault(x => x.Index == SelectDeliveryIndex);

                        // A missing entry and an entry with an empty name both fail this check. In
                        // either case the error is logged, the form closes and the method returns
                        // before label8 is set or any timer starts.
                        if(deliveryInfo?.Name?.IsNotEmpty() == true)
                        {
                            delivery = deliveryInfo.Name;
                        }
                        else
                        {
                            _logger.Error("메인 배달대행사가 설정되지 않았습니다.");
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        // Only the first entry flagged IsMain is used, so with several main
                        // entries the earliest in the list wins.
                        var deliveryInfo = MDeliveryCompany.UserDeliveryList.FirstOrDefault(x => x.IsMain);

                        if (deliveryInfo != null)
                        {
                            delivery = deliveryInfo.Name;
                        }
                        else
                        {
                            _logger.Error("메인 배달대행사가 설정되지 않았습니다.");
                            Close();
                            return;
                        }
                    }

                    // Reached only when a non-empty agency name was found by one of the two
                    // lookups above.
                    label8.Text = delivery + " 배달대행 접수 되었습니다.";

                    deliveryCheckPopTimer = new Timer();
                    deliveryCheckPopTimer.Interval = 3000;
                    deliveryCheckPopTimer.Tick += deliveryCheckPopTimerFunc;
                    deliveryCheckPopTimer.Start();
                    break;
                case 28:
                    orderCancelCheckPop.Visible = true;
                    // Follows the same 3-second hand-off as codes 26 and 27, here to
                    // orderCancelCheckPopTimerFunc.
                    orderCancelCheckPopTimer = new Timer();
                    orderCancelCheckPopTimer.Interval = 3000;
                    orderCancelCheckPopTimer.Tick += orderCancelCheckPopTimerFunc;
                    orderCancelCheckPopTimer.Start();
                    break;
                case 29:
                    checkDeliveryCallListPop.Visible = true;
                    setDeliveryCallList();
                    break;
                case 30:
                    updatePanelPop.Visible = true;
                    break;
                case 31:
                    // IsCoupon is checked first, so if both flags are set the coupon text wins. If
                    // neither is set, no panel is made visible for this code.
                    if (_dc_and_coupon.IsCoupon)
                    {
                        couponIssuePop.Visible = true;
                        label97.Text = "쿠폰 발급";
                        label98.Text = $"할인금액 : {_dc_and_coupon.discountAmount_Label.Text}/ 유효기간 : {_dc_and_coupon.availabilityPeriod_Label.Text}";
                    }
                    else if (_dc_and_coupon.IsStemp)
                    {
                        couponIssuePop.Visible = true;
                        label97.Text = "스탬프 발급";
                        label98.Text = $"메뉴 : {_dc_and_coupon.itemList_Label.Text}/ 목표 달성 수 : {_dc_and_coupon.achiveTheQuantity_Label.Text}/";
                    }
                    break;
                case 32:
                    // _isFrequentSetting is true for the set-confirmation wording and false for
                    // the stop wording in code 33. Both codes share frequentPop and change only
                    // its title and detail text.
                    _isFrequentSetting = true;
                    btnFrequentTitle.Text = "단골캐시백 설정";
                    // _message_text is expected to hold three comma-separated parts: a store name,
                    // a store count and a percent. For example, "A,4,5" produces "'A'등 4개 매장에서 5%
                    // …". Any other number of parts, including text without commas, falls back to
                    // the generic message.
                    var messageParts = _message_text.Split(',');
                    if (messageParts.Length == 3)
                    {
                        lbFrequentDetail.Text = "'" + messageParts[0] + "'등 " + messageParts[1] + "개 매장에서\r\n" + messageParts[2] + "% 단골캐시백이 설정되었습니다.\r\n\r\n현재 적용된 단골캐시백 매장그룹은\r\n단골캐시백 포인트를 공유·사용 가능합니다.";
                    }
                    else
                    {
                        lbFrequentDetail.Text = "단골캐시백이 설정되었습니다.\r\n\r\n현재 적용된 단골캐시백 매장그룹은\r\n단골캐시백 포인트를 공유·사용 가능합니다.";
                    }
                    frequentPop.Visible = true;
                    break;
                case 33:
                    _isFrequentSetting = false;
                    btnFrequentTitle.Text = "단골캐시백을 중지하실건가요?";
                    lbFrequentDetail.Text = "단골캐시백을 중단할 경우, 음식을 주문해주신\r\n많은 단골 고객님이 떠나갈 수 있어요. 그럼에도\r\n단골캐시백 서비스를 중지하실 건가요?";
                    frequentPop.Visible = true;
                    break;
                case 34:
                    noticePostPop.Visible = true;
                    // Both description codes reuse noticePostPop. They pass setFrequentDescription
                    // a page address and a title instead of a board type.
                    setFrequentDescription("https://boss.example/guide/integrated_board.php?bd_idx=81526", "단골 캐시백 설명");
                    break;
                case 35:
                    noticePostPop.Visible = true;
                    setFrequentDescription("https://boss.example/terms_service/index.php?ts_type=b1", "단골 캐시백 이용약관");
                    break;
                case 36:
                    // The one-second flicker timer starts before autoCancelPop is made visible, so
                    // the first tick, about a second later, finds the panel already showing.
                    autoCancelFlickerTimer = new Timer();
                    autoCancelFlickerTimer.Interval = 1000;
                    autoCancelFlickerTimer.Tick += autoCancelFlickerTimerFunc;
                    autoCancelFlickerTimer.Start();
                    autoCancelPop.Visible = true;
                    break;
                case 37:
                    noticePostPop.Visible = true;
                    setBoardPost(BoardType.New);
                    panel2.VerticalScroll.Maximum = 4500;
                    break;
                case 38:
                    noticePostPop.Visible = true;
                    setBoardPost(BoardType.Tip);
                    panel2.VerticalScroll.Maximum = 4500;
                    break;
                case 96:
                    pnCheckPopup.Visible = true;
                    // When CheckOk is true the cancel button is hidden and only OK remains. When
                    // it is false, the cancel button keeps its designed visibility.
                    if (CheckOk)
                    {
                        btnCheckCancel.Visible = false;
                    }

                    lbCheckTitle.Text = CheckTitle;
                    lbCheckText.Text = CheckText;

                    // CheckCloseTime is in seconds and is converted to milliseconds; for example,
                    // 5 becomes an interval of 5000. With zero or a negative value no close timer
                    // is started, and the panel does not close on a timer.
                    if(CheckCloseTime > 0)
                    {
                        CheckCloseTimer = new Timer();
                        CheckCloseTimer.Interval = CheckCloseTime*1000;
                        CheckCloseTimer.Tick += CheckCloseTimerFunc;
                        CheckCloseTimer.Start();
                    }

                    break;
                case 97:
                    pnServerWait.Visible = true;
                    // The waiting text is set again here, so this panel always shows the
                    // server-connection message even if lbServerWait was changed after setup.
                    lbServerWait.Text = "서버 연결 중입니다\r\n 잠시만 기다려 주세요";
                    break;
                case 98:
                    pnSerchWaitPanel.Visible = true;
                    break;
                case 99:
                    pnCSManager.Visible = true;
                    // The member id box is filled from MUserInfo.UIdx so the support panel opens
                    // with the current user's id already entered.
                    tbMemberId.Text = Lanvero.POS.Data.Model.MUserInfo.UIdx;          

                    break;
            }
        }
    }
}
