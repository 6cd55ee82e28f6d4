/*
 * Members the PopUpScreen parts call but that no part declares: the designer-wired event handlers
 * (Part2-Part7 and the Part4 layout), the timer Tick handlers started by setPopupScreen, the form
 * events and the helper methods setPopupScreen calls. Their behaviour belongs to later work: every
 * body is empty and marked "TODO: fill". They are grouped by popup screen code and panel (see the
 * switch in PopUpScreen.4.cs); a short note after a name says which control or timer uses it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;

namespace Lanvero.POS.Forms
{
    public partial class PopUpScreen : Form
    {
        // Form events: load, shown and close of every popup
        private void PopUpScreen_Load(object sender, EventArgs e)
        {
            // TODO: fill
            // Load (PopUpScreen.3.cs); setPopupScreen() has no other caller
        }

        private void PopUpScreen_Shown(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void PopUpScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // TODO: fill
        }

        private void PopUpScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // TODO: fill
            // wired in the constructor (폼 종료시 부모 창 활성화)
        }

        private void initialzeSettings()
        {
            // TODO: fill
            // runs in setPopupScreen after the fonts, before the screen switch
        }

        // 1 pnShopStop: pause / resume shops (ShopStopPanel list, paging, select all, duration labels)
        private void setShopStopSet_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // btnStopSet
        }

        private void setShopStopClose_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // btnStopCancel, btnStopClose
        }

        private void ShopStopListUp_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // btnStopListUp
        }

        private void ShopStopListDown_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // btnStopListDown
        }

        private void ShopStopTime_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // lbStopTime10 … lbStopTime0
        }

        private void lbShopStart_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void lbShopStop_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void pbShopStopSelectAll_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // pbShopStopSelectAll, panel22, lbShopStopAll
        }

        private void setShopStopPanel()
        {
            // TODO: fill
        }

        // 2 storeDatePop: date range for the order search
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            // TODO: fill
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 선택완료
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void ResetDateSelectionState()
        {
            // TODO: fill
            // called on every setPopupScreen
        }

        // 3 orderNagativePop: reject a new order with a reason
        private void btRejectComplete_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 거부완료 / 취소 완료
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void OrderCancelCodeSet(object sender, EventArgs e)
        {
            // TODO: fill
            // reason buttons of screens 3 and 4; Tag is the OrderCancelCode
        }

        // 4 orderCancelPop: cancel an accepted order with a reason (reason buttons use OrderCancelCodeSet)
        private void btCancelOrder_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소완료
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        // 6 deliveryStoreAddPop: register a delivery agency
        private void button28_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 완료
        }

        private void button30_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void comboBox2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // TODO: fill
            // agency
        }

        private void comboBox3_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // TODO: fill
            // store
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // pictureBox5, button48: open the agency list
        }

        private void pictureBox12_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // button46: open the store list
        }

        private void textBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // tbxDeliveryName placeholder
        }

        private void textBox2_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // vrInherenceCode placeholder
        }

        private void vrId_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // vrId placeholder
        }

        // 7 printAddPop: add a printer
        private void button56_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장
        }

        private void button57_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button55_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void textBox3_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // tbxPrinterName placeholder (not the textBox3 control of screen 21)
        }

        // 8 bill_2Pop: bill (계산서) print count
        private void button26_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장
        }

        private void button27_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button106_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void button25_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // page up
        }

        private void button24_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // page down
        }

        // 9 printPortChoosePop: printer port / Windows printer
        private void button53_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장
        }

        private void button54_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button51_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // pictureBox6, button49: open the port list
        }

        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // TODO: fill
            // cbPrinters
        }

        // 10 bilPop: chit (전표) print count
        private void button59_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장
        }

        private void button60_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button58_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void button62_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // page up
        }

        private void button61_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // page down
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        // 11 boardratePop: baud rate (radioButton1-14 in groupBox1; panel13 hidden), wired in Part4
        private void button109_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장: checked radio button's Tag → SelectedBaudrate / selectedPrint
        }

        private void button110_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button111_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void button108_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // scroll groupBox1 up inside panel14
        }

        private void button107_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // scroll groupBox1 down inside panel14
        }

        private void pictureBox45_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // pictureBox45-49 of panel13; Tag is the baud rate
        }

        // 12 deliveryChoosePop: choose the delivery agency to call
        private void button68_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 확인
        }

        private void button65_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void button131_Click_1(object sender, EventArgs e)
        {
            // TODO: fill
            // + 대행업체 추가
        }

        private void deliveryAddButton()
        {
            // TODO: fill
            // builds the agency buttons in tableLayoutPanel1
        }

        // 13 statementStampPop: stamp history
        private void button71_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 확인
        }

        private void button69_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void button72_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // up
        }

        private void button70_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // down
        }

        private void button81_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 상태
        }

        private Task checkStempList()
        {
            // TODO: fill
            return Task.CompletedTask;
        }

        // 14 statementCoupon: coupon history
        private void button100_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 확인
        }

        private void button97_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void button101_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // up
        }

        private void button99_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // down
        }

        private Task checkCouponList()
        {
            // TODO: fill
            return Task.CompletedTask;
        }

        // 15 originWritePop: origin (원산지) text, wired in Part4
        private void button82_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장: textBox4 → store details, is_origin_check
        }

        private void button83_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button87_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        // 16/37/38 noticePostPop: notice, news and tip boards (34/35 reuse it for the cashback pages)
        private void button88_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void button86_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // up
        }

        private void button85_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // down
        }

        private void setBoardPost(BoardType type)
        {
            // TODO: fill
        }

        private void setFrequentDescription(string url, string title)
        {
            // TODO: fill
            // 34/35
        }

        // 17 updateInformationPop: update notes
        private void updateInformationPop_Paint(object sender, PaintEventArgs e)
        {
            // TODO: fill
        }

        private void button89_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 확인
        }

        private void button90_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void button94_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void button132_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // up
        }

        private void button133_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // down
        }

        // 18 printerRenamePop: rename a printer, wired in Part4
        private void button114_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장: printerRenameSet → selectedPrint.Name, ReturnPrinterName
        }

        private void button115_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button113_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void printerRenameSet_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // placeholder
        }

        // 19 discountSetPop: packing discount
        private void button74_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 적용
        }

        private void button75_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button73_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void textBox1_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // placeholder
        }

        // 20 peopleSetPop: reservation people limit
        private void peopleSetPop_Paint(object sender, PaintEventArgs e)
        {
            // TODO: fill
        }

        private void button103_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 적용
        }

        private void button104_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button77_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void textBox2_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // placeholder
        }

        // 21 timeDiscountPop: apply / release the time discount, wired in Part4
        private void button35_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 적용 / 해제
        }

        private void button36_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button33_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        // 22 barodelPop: start / release 바로배달, wired in Part4
        private void button39_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 시작 / 해제
        }

        private void button40_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button38_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        // 23/24 searchPop: board search (IsNoticeSerch), wired in Part4 and Part5
        private void button128_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 검색: textBox5 → SearchBoardList
        }

        private void button129_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button127_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void textBox5_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // placeholder
        }

        // 25 newOrderPop: new-order popup
        private void newOrderPop_Paint(object sender, PaintEventArgs e)
        {
            // TODO: fill
        }

        private void btAcceptOrder_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 접수
        }

        private void btRejectOrder_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 거절
        }

        private void button135_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void upTime_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
        }

        private void upTime_MouseUp(object sender, MouseEventArgs e)
        {
            // TODO: fill
        }

        private void upTime_MouseLeave(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void downTime_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
        }

        private void downTime_MouseUp(object sender, MouseEventArgs e)
        {
            // TODO: fill
        }

        private void downTime_MouseLeave(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void mentTimer_Tick(object sender, EventArgs e)
        {
            // TODO: fill
            // _mentTimer, 500 ms
        }

        private void waitDeliveryTimeTimerFunc(object sender, EventArgs e)
        {
            // TODO: fill
            // _waitDeliveryTimeTimer, 100 ms
        }

        private void setNewOrderPopup(CMK055 order)
        {
            // TODO: fill
        }

        // pickupPop (no screen code): pickup-time variant of the new-order popup
        private void btAcceptOrder2_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 접수
        }

        private void btRejectOrder2_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 거절
        }

        private void button47_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        private void button151_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // +
        }

        private void button153_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // -
        }

        private void button153_MouseUp(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // button151, button153
        }

        // 26 orderCheckPop: order accepted (closes after 3 s)
        private void button139_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void orderPopupTimerFunc(object sender, EventArgs e)
        {
            // TODO: fill
            // orderPopupTimer, 3000 ms
        }

        // 27 deliveryCheckPop: delivery agency called (closes after 3 s)
        private void button142_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void deliveryCheckPopTimerFunc(object sender, EventArgs e)
        {
            // TODO: fill
            // deliveryCheckPopTimer, 3000 ms
        }

        // 28 orderCancelCheckPop: order cancelled (closes after 3 s)
        private void button117_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void orderCancelCheckPopTimerFunc(object sender, EventArgs e)
        {
            // TODO: fill
            // orderCancelCheckPopTimer, 3000 ms
        }

        // 30 updatePanelPop: update prompt
        private void button121_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void button122_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void button123_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        // 31 couponIssuePop: issue a coupon or stamp
        private void button126_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 발급
        }

        private void button138_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button125_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        // stempIssuePop (no screen code; 31 uses couponIssuePop for stamps too)
        private void button144_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 발급
        }

        private void button145_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button143_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        // 32/33 frequentPop: regular-customer cashback set / stop
        private void btnFrequentCheck_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 확인
        }

        private void button34_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        // 36 autoCancelPop: auto-cancel pause notice
        private void btnAutoCancelRelase_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void button134_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // btnAutoCancelClose, btnAutoCancelClose_2
        }

        private void autoCancelFlickerTimerFunc(object sender, EventArgs e)
        {
            // TODO: fill
            // autoCancelFlickerTimer, 1000 ms
        }

        // 96 pnCheckPopup: generic confirm popup (ShowCheckPopup)
        private void btnCheck_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // btnCheckOK, btnCheckCancel
        }

        private void CheckCloseTimerFunc(object sender, EventArgs e)
        {
            // TODO: fill
            // CheckCloseTimer, CheckCloseTime s
        }

        // 99 pnCSManager: CS manager log export
        private void btnCSExport_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 파일 추출
        }

        private void btnLogFolderOpen_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 로그 폴더 열기
        }

        private void button134_Click_1(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }

        // storeStopPop (no screen code): old 'pause all shops' confirmation
        private void button32_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 취소
        }

        private void button43_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // close
        }
    }
}
