/*
 * PopUpScreen handlers of the promotion, cashback, board, CS and update screens: 13, 14, 16/37/38, 17, 21, 22, 23/24, 30, 31, 32/33, 99.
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
        // 13 statementStampPop: stamp history
        private void button71_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 확인
        }

        private void button69_Click(object sender, EventArgs e)
        {
            // close
            Close();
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
            // close
            Close();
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

        // 16/37/38 noticePostPop: notice, news and tip boards (34/35 reuse it for the cashback pages)
        private void button88_Click(object sender, EventArgs e)
        {
            // close
            Close();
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
            ControlPaint.DrawBorder(e.Graphics, updateInformationPop.ClientRectangle,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid
                                );
        }

        private void button89_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 확인
        }

        private void button90_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button94_Click(object sender, EventArgs e)
        {
            // close
            Close();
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

        // 21 timeDiscountPop: apply / release the time discount, wired in Part4
        private void button35_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 적용 / 해제
        }

        private void button36_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button33_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        // 22 barodelPop: start / release 바로배달, wired in Part4
        private void button39_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 시작 / 해제
        }

        private void button40_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button38_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        // 23/24 searchPop: board search (IsNoticeSerch), wired in Part4 and Part5
        private void button128_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 검색: textBox5 → SearchBoardList
        }

        private void button129_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button127_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void textBox5_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // placeholder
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

        // 30 updatePanelPop: update prompt
        private void button121_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void button122_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void button123_Click(object sender, EventArgs e)
        {
            // 다음에
            Close();
        }

        // 31 couponIssuePop: issue a coupon or stamp
        private void button126_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 발급
        }

        private void button138_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button125_Click(object sender, EventArgs e)
        {
            // close
            Close();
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
            // close
            Close();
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
            // close
            Close();
        }
    }
}
