/*
 * PopUpScreen handlers of the printer screens: 7 add, 8 bill count, 9 port, 10 chit count, 11 baud rate, 18 rename.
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
        // 7 printAddPop: add a printer
        private void button56_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장
        }

        private void button57_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button55_Click(object sender, EventArgs e)
        {
            // close
            Close();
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
            // 취소
            Close();
        }

        private void button106_Click(object sender, EventArgs e)
        {
            // close
            Close();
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
            // 취소
            Close();
        }

        private void button51_Click(object sender, EventArgs e)
        {
            // close
            Close();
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
            // 취소
            Close();
        }

        private void button58_Click(object sender, EventArgs e)
        {
            // close
            Close();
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
            // 취소
            Close();
        }

        private void button111_Click(object sender, EventArgs e)
        {
            // close
            Close();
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

        // 18 printerRenamePop: rename a printer, wired in Part4
        private void button114_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 저장: printerRenameSet → selectedPrint.Name, ReturnPrinterName
        }

        private void button115_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button113_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void printerRenameSet_MouseDown(object sender, MouseEventArgs e)
        {
            // TODO: fill
            // placeholder
        }
    }
}
