/*
 * PopUpScreen handlers of the delivery-agency screens: 6 register an agency, 12 call one for an order.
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
        // 6 deliveryStoreAddPop: register a delivery agency
        private void button28_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 완료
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

        // 12 deliveryChoosePop: choose the delivery agency to call
        private void button68_Click(object sender, EventArgs e)
        {
            // TODO: fill
            // 확인
        }

        private void button65_Click(object sender, EventArgs e)
        {
            // close
            Close();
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
    }
}
