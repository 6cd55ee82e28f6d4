/*
 * PopUpScreen handlers of the store screens: 1 pause / resume shops, 15 origin text, 19 packing discount, 20 people limit, 36 auto-cancel pause notice.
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
        // 1 pnShopStop: pause / resume shops (ShopStopPanel list, paging, select all, duration labels)
        private void setShopStopSet_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // btnStopSet
        }

        private void setShopStopClose_Click(object sender, EventArgs e)
        {
            // btnStopCancel, btnStopClose
            Close();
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

        // 15 originWritePop: origin (원산지) text, wired in Part4
        private void button82_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장: textBox4 → store details, is_origin_check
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
            // TODO: fill
            // 적용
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
            // TODO: fill
            // placeholder
        }

        // 20 peopleSetPop: reservation people limit
        private void peopleSetPop_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, peopleSetPop.ClientRectangle,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid
                                );
        }

        private void button103_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 적용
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
            // TODO: fill
            // placeholder
        }

        // 36 autoCancelPop: auto-cancel pause notice
        private void btnAutoCancelRelase_Click(object sender, EventArgs e)
        {
            // TODO: fill
        }

        private void button134_Click(object sender, EventArgs e)
        {
            // btnAutoCancelClose, btnAutoCancelClose_2
            Close();
        }

        private void autoCancelFlickerTimerFunc(object sender, EventArgs e)
        {
            // TODO: fill
            // autoCancelFlickerTimer, 1000 ms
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
