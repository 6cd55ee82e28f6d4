/*
 * Lays out five hidden pop-up panels; all seven reject-reason buttons share one click handler,
 * told apart only by their Tag code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Lanvero.POS.Properties;
using System.Drawing.Printing;

namespace Lanvero.POS.Forms
{
    public partial class PopUpScreen : Form
    {
        #region InitializeComponent

        /// <summary>
        /// Only sets properties and events, so every control field must already be created before
        /// this runs.
        /// </summary>
        private void InitializeRejectAgencyPrinterPanels()
        {
            // orderNagativePop
            orderNagativePop.Controls.Add(pnCancelGroup);
            orderNagativePop.Controls.Add(button14);
            orderNagativePop.Controls.Add(btRejectComplete);
            orderNagativePop.Controls.Add(button22);
            orderNagativePop.Controls.Add(button23);
            orderNagativePop.Cursor = Cursors.Default;
            orderNagativePop.Location = new Point(305, 113);
            orderNagativePop.Margin = new Padding(0);
            orderNagativePop.Name = "orderNagativePop";
            orderNagativePop.Size = new Size(414, 542);
            orderNagativePop.TabIndex = 25;
            orderNagativePop.Visible = false;
            
            // pnCancelGroup
            pnCancelGroup.Controls.Add(button21);
            pnCancelGroup.Controls.Add(button20);
            pnCancelGroup.Controls.Add(button19);
            pnCancelGroup.Controls.Add(button16);
            pnCancelGroup.Controls.Add(button18);
            pnCancelGroup.Controls.Add(button15);
            pnCancelGroup.Controls.Add(button17);
            pnCancelGroup.Location = new Point(4, 155);
            pnCancelGroup.Name = "pnCancelGroup";
            pnCancelGroup.Size = new Size(407, 307);
            pnCancelGroup.TabIndex = 10;
            
            // button21
            button21.BackColor = Color.White;
            button21.Cursor = Cursors.Hand;
            button21.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button21.FlatAppearance.MouseDownBackColor = Color.White;
            button21.FlatStyle = FlatStyle.Flat;
            button21.Location = new Point(7, 6);
            button21.Name = "button21";
            button21.Size = new Size(190, 64);
            button21.TabIndex = 2;
            button21.Tag = "1";
            button21.Text = "업소사정";
            button21.UseVisualStyleBackColor = false;
            button21.Click += new EventHandler(OrderCancelCodeSet);
            
            // button20
            button20.BackColor = Color.White;
            button20.Cursor = Cursors.Hand;
            button20.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button20.FlatAppearance.MouseDownBackColor = Color.White;
            button20.FlatStyle = FlatStyle.Flat;
            button20.Location = new Point(211, 6);
            button20.Name = "button20";
            button20.Size = new Size(190, 64);
            button20.TabIndex = 3;
            button20.Tag = "2";
            button20.Text = "주문량많음";
            button20.UseVisualStyleBackColor = false;
            button20.Click += new EventHandler(OrderCancelCodeSet);
            
            // button19
            button19.BackColor = Color.White;
            button19.Cursor = Cursors.Hand;
            button19.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button19.FlatAppearance.MouseDownBackColor = Color.White;
            button19.FlatStyle = FlatStyle.Flat;
            button19.Location = new Point(7, 80);
            button19.Name = "button19";
            button19.Size = new Size(190, 64);
            button19.TabIndex = 4;
            button19.Tag = "3";
            button19.Text = "재료부족";
            button19.UseVisualStyleBackColor = false;
            button19.Click += new EventHandler(OrderCancelCodeSet);
            
            // button16
            button16.BackColor = Color.White;
            button16.Cursor = Cursors.Hand;
            button16.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button16.FlatAppearance.MouseDownBackColor = Color.White;
            button16.FlatStyle = FlatStyle.Flat;
            button16.Location = new Point(211, 154);
            button16.Name = "button16";
            button16.Size = new Size(190, 64);
            button16.TabIndex = 7;
            button16.Tag = "4";
            button16.Text = "기타사유";
            button16.UseVisualStyleBackColor = false;
            button16.Click += new EventHandler(OrderCancelCodeSet);
            
            // button18
            button18.BackColor = Color.White;
            button18.Cursor = Cursors.Hand;
            button18.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button18.FlatAppearance.MouseDownBackColor = Color.White;
            button18.FlatStyle = FlatStyle.Flat;
            button18.Location = new Point(211, 80);
            button18.Name = "button18";
            button18.Size = new Size(190, 64);
            button18.TabIndex = 5;
            button18.Tag = "7";
            button18.Text = "배달지역다름";
            button18.UseVisualStyleBackColor = false;
            button18.Click += new EventHandler(OrderCancelCodeSet);
            
            // button15
            button15.BackColor = Color.White;
            button15.Cursor = Cursors.Hand;
            button15.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button15.FlatAppearance.MouseDownBackColor = Color.White;
            button15.FlatStyle = FlatStyle.Flat;
            button15.Location = new Point(7, 227);
            button15.Name = "button15";
            button15.Size = new Size(190, 64);
            button15.TabIndex = 6;
            button15.Tag = "11";
            button15.Text = "고객요청";
            button15.UseVisualStyleBackColor = false;
            button15.Click += new EventHandler(OrderCancelCodeSet);
            
            // button17
            button17.BackColor = Color.White;
            button17.Cursor = Cursors.Hand;
            button17.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button17.FlatAppearance.MouseDownBackColor = Color.White;
            button17.FlatStyle = FlatStyle.Flat;
            button17.Location = new Point(7, 154);
            button17.Name = "button17";
            button17.Size = new Size(190, 64);
            button17.TabIndex = 6;
            button17.Tag = "6";
            button17.Text = "배달조건다름";
            button17.UseVisualStyleBackColor = false;
            button17.Click += new EventHandler(OrderCancelCodeSet);
            
            // button14
            button14.BackColor = Color.White;
            button14.Cursor = Cursors.Hand;
            button14.FlatAppearance.BorderColor = Color.White;
            button14.FlatAppearance.MouseDownBackColor = Color.White;
            button14.FlatStyle = FlatStyle.Flat;
            button14.Image = Resources.그룹_5639;
            button14.Location = new Point(337, 12);
            button14.Name = "button14";
            button14.Size = new Size(64, 60);
            button14.TabIndex = 9;
            button14.UseVisualStyleBackColor = false;
            button14.Click += new EventHandler(button14_Click);
            
            // btRejectComplete
            btRejectComplete.BackColor = Color.FromArgb(31, 33, 45);
            btRejectComplete.Cursor = Cursors.Hand;
            btRejectComplete.FlatStyle = FlatStyle.Flat;
            btRejectComplete.ForeColor = Color.White;
            btRejectComplete.Location = new Point(10, 468);
            btRejectComplete.Margin = new Padding(0);
            btRejectComplete.Name = "btRejectComplete";
            btRejectComplete.Size = new Size(394, 64);
            btRejectComplete.TabIndex = 8;
            btRejectComplete.Text = "거부완료";
            btRejectComplete.UseVisualStyleBackColor = false;
            btRejectComplete.Click += new EventHandler(btRejectComplete_Click);
            
            // button22
            button22.BackColor = Color.White;
            button22.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button22.FlatAppearance.MouseDownBackColor = Color.White;
            button22.FlatAppearance.MouseOverBackColor = Color.White;
            button22.FlatStyle = FlatStyle.Flat;
            button22.Location = new Point(10, 84);
            button22.Margin = new Padding(0);
            button22.Name = "button22";
            button22.Size = new Size(394, 64);
            button22.TabIndex = 1;
            button22.Text = "       거부사유를 선택해주세요.";
            button22.TextAlign = ContentAlignment.MiddleLeft;
            button22.UseVisualStyleBackColor = false;
            
            // button23
            button23.BackColor = Color.White;
            button23.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button23.FlatAppearance.MouseDownBackColor = Color.White;
            button23.FlatAppearance.MouseOverBackColor = Color.White;
            button23.FlatStyle = FlatStyle.Flat;
            button23.Location = new Point(10, 10);
            button23.Margin = new Padding(0);
            button23.Name = "button23";
            button23.Size = new Size(394, 64);
            button23.TabIndex = 0;
            button23.Text = "       주문거부";
            button23.TextAlign = ContentAlignment.MiddleLeft;
            button23.UseVisualStyleBackColor = false;
            
            // button50
            button50.BackColor = Color.White;
            button50.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button50.FlatAppearance.MouseDownBackColor = Color.White;
            button50.FlatAppearance.MouseOverBackColor = Color.White;
            button50.FlatStyle = FlatStyle.Flat;
            button50.Location = new Point(10, 10);
            button50.Margin = new Padding(0);
            button50.Name = "button50";
            button50.Size = new Size(394, 64);
            button50.TabIndex = 0;
            button50.Text = "     배달 대행사 추가";
            button50.TextAlign = ContentAlignment.MiddleLeft;
            button50.UseVisualStyleBackColor = false;
            
            // button30
            button30.BackColor = Color.White;
            button30.Cursor = Cursors.Hand;
            button30.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button30.FlatStyle = FlatStyle.Flat;
            button30.Location = new Point(11, 468);
            button30.Margin = new Padding(0);
            button30.Name = "button30";
            button30.Size = new Size(197, 64);
            button30.TabIndex = 10;
            button30.Text = "취소";
            button30.UseVisualStyleBackColor = false;
            button30.Click += new EventHandler(button30_Click);
            
            // button28
            button28.BackColor = Color.FromArgb(31, 33, 45);
            button28.Cursor = Cursors.Hand;
            button28.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button28.FlatStyle = FlatStyle.Flat;
            button28.ForeColor = Color.White;
            button28.Location = new Point(207, 468);
            button28.Margin = new Padding(0);
            button28.Name = "button28";
            button28.Size = new Size(197, 64);
            button28.TabIndex = 11;
            button28.Text = "완료";
            button28.UseVisualStyleBackColor = false;
            button28.Click += new EventHandler(button28_Click);
            
            // tbxDeliveryName
            tbxDeliveryName.BorderStyle = BorderStyle.None;
            tbxDeliveryName.ForeColor = Color.FromArgb(234, 234, 236);
            tbxDeliveryName.Location = new Point(30, 253);
            tbxDeliveryName.Name = "tbxDeliveryName";
            tbxDeliveryName.Size = new Size(370, 14);
            tbxDeliveryName.TabIndex = 22;
            tbxDeliveryName.Text = "대행점 별칭 입력";
            tbxDeliveryName.MouseDown += new MouseEventHandler(textBox1_MouseDown);
            
            // vrInherenceCode
            vrInherenceCode.BorderStyle = BorderStyle.None;
            vrInherenceCode.ForeColor = Color.FromArgb(234, 234, 236);
            vrInherenceCode.Location = new Point(32, 409);
            vrInherenceCode.Name = "vrInherenceCode";
            vrInherenceCode.Size = new Size(370, 14);
            vrInherenceCode.TabIndex = 24;
            vrInherenceCode.Text = "인증코드 입력";
            vrInherenceCode.Visible = false;
            vrInherenceCode.MouseDown += new MouseEventHandler(textBox2_MouseDown);
            
            // deliveryStoreAddPop
            deliveryStoreAddPop.BackColor = Color.FromArgb(234, 234, 236);
            deliveryStoreAddPop.Controls.Add(label11);
            deliveryStoreAddPop.Controls.Add(button46);
            deliveryStoreAddPop.Controls.Add(pictureBox12);
            deliveryStoreAddPop.Controls.Add(vrId);
            deliveryStoreAddPop.Controls.Add(label1);
            deliveryStoreAddPop.Controls.Add(button48);
            deliveryStoreAddPop.Controls.Add(pictureBox5);
            deliveryStoreAddPop.Controls.Add(comboBox2);
            deliveryStoreAddPop.Controls.Add(comboBox3);
            deliveryStoreAddPop.Controls.Add(vrInherenceCode);
            deliveryStoreAddPop.Controls.Add(button44);
            deliveryStoreAddPop.Controls.Add(tbxDeliveryName);
            deliveryStoreAddPop.Controls.Add(button29);
            deliveryStoreAddPop.Controls.Add(button28);
            deliveryStoreAddPop.Controls.Add(button30);
            deliveryStoreAddPop.Controls.Add(closeButton);
            deliveryStoreAddPop.Controls.Add(button50);
            deliveryStoreAddPop.Controls.Add(button45);
            deliveryStoreAddPop.Cursor = Cursors.Default;
            deliveryStoreAddPop.Location = new Point(305, 115);
            deliveryStoreAddPop.Margin = new Padding(0);
            deliveryStoreAddPop.Name = "deliveryStoreAddPop";
            deliveryStoreAddPop.Size = new Size(414, 542);
            deliveryStoreAddPop.TabIndex = 25;
            deliveryStoreAddPop.Visible = false;
            
            // label11
            label11.AutoSize = true;
            label11.BackColor = Color.White;
            label11.ForeColor = Color.FromArgb(31, 34, 45);
            label11.Location = new Point(30, 179);
            label11.Name = "label11";
            label11.Size = new Size(121, 12);
            label11.TabIndex = 38;
            label11.Text = "등록된 배달대행 정보";
            
            // button46
            button46.BackColor = Color.White;
            button46.Cursor = Cursors.Hand;
            button46.FlatAppearance.BorderColor = Color.Black;
            button46.FlatStyle = FlatStyle.Flat;
            button46.Image = Resources.Icon_left1;
            button46.Location = new Point(341, 161);
            button46.Name = "button46";
            button46.Size = new Size(64, 64);
            button46.TabIndex = 36;
            button46.UseVisualStyleBackColor = false;
            button46.Click += new EventHandler(pictureBox12_Click);
            
            // pictureBox12
            pictureBox12.Cursor = Cursors.Hand;
            pictureBox12.Image = Resources.사각형_2660;
            pictureBox12.Location = new Point(11, 161);
            pictureBox12.Name = "pictureBox12";
            pictureBox12.Size = new Size(394, 64);
            pictureBox12.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox12.TabIndex = 37;
            pictureBox12.TabStop = false;
            
            // vrId
            vrId.BorderStyle = BorderStyle.None;
            vrId.ForeColor = Color.FromArgb(234, 234, 236);
            vrId.Location = new Point(30, 331);
            vrId.Name = "vrId";
            vrId.Size = new Size(370, 14);
            vrId.TabIndex = 35;
            vrId.Text = "부릉 아이디 입력";
            vrId.Visible = false;
            vrId.MouseDown += new MouseEventHandler(vrId_MouseDown);
            
            // label1
            label1.AutoSize = true;
            label1.BackColor = Color.White;
            label1.ForeColor = Color.FromArgb(31, 34, 45);
            label1.Location = new Point(30, 99);
            label1.Name = "label1";
            label1.Size = new Size(97, 12);
            label1.TabIndex = 33;
            label1.Text = "배달 대행사 선택";
            
            // button48
            button48.BackColor = Color.White;
            button48.Cursor = Cursors.Hand;
            button48.FlatAppearance.BorderColor = Color.Black;
            button48.FlatStyle = FlatStyle.Flat;
            button48.Image = Resources.Icon_left1;
            button48.Location = new Point(340, 84);
            button48.Name = "button48";
            button48.Size = new Size(64, 64);
            button48.TabIndex = 31;
            button48.UseVisualStyleBackColor = false;
            button48.Click += new EventHandler(pictureBox5_Click);
            
            // pictureBox5
            pictureBox5.Cursor = Cursors.Hand;
            pictureBox5.Image = Resources.사각형_2660;
            pictureBox5.Location = new Point(10, 84);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(394, 64);
            pictureBox5.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox5.TabIndex = 32;
            pictureBox5.TabStop = false;
            pictureBox5.Click += new EventHandler(pictureBox5_Click);
            
            // comboBox2
            comboBox2.DropDownHeight = 200;
            comboBox2.FlatStyle = FlatStyle.Flat;
            comboBox2.FormattingEnabled = true;
            comboBox2.IntegralHeight = false;
            comboBox2.Location = new Point(11, 108);
            comboBox2.Margin = new Padding(0);
            comboBox2.Name = "comboBox2";
            comboBox2.RightToLeft = RightToLeft.No;
            comboBox2.Size = new Size(327, 20);
            comboBox2.Sorted = true;
            comboBox2.TabIndex = 30;
            comboBox2.SelectionChangeCommitted += new EventHandler(comboBox2_SelectionChangeCommitted);
            
            // comboBox3
            comboBox3.DropDownHeight = 200;
            comboBox3.FlatStyle = FlatStyle.Flat;
            comboBox3.FormattingEnabled = true;
            comboBox3.IntegralHeight = false;
            comboBox3.Location = new Point(10, 189);
            comboBox3.Margin = new Padding(0);
            comboBox3.Name = "comboBox3";
            comboBox3.RightToLeft = RightToLeft.No;
            comboBox3.Size = new Size(327, 20);
            comboBox3.Sorted = true;
            comboBox3.TabIndex = 39;
            comboBox3.SelectionChangeCommitted += new EventHandler(comboBox3_SelectionChangeCommitted);
            
            // button44
            button44.Cursor = Cursors.Hand;
            button44.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button44.FlatAppearance.MouseDownBackColor = Color.White;
            button44.FlatAppearance.MouseOverBackColor = Color.White;
            button44.FlatStyle = FlatStyle.Flat;
            button44.Image = Resources.사각형_2452;
            button44.Location = new Point(7, 309);
            button44.Name = "button44";
            button44.Size = new Size(401, 75);
            button44.TabIndex = 23;
            button44.UseVisualStyleBackColor = true;
            button44.Visible = false;
            
            // button29
            button29.Cursor = Cursors.Hand;
            button29.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button29.FlatAppearance.MouseDownBackColor = Color.White;
            button29.FlatAppearance.MouseOverBackColor = Color.White;
            button29.FlatStyle = FlatStyle.Flat;
            button29.Image = Resources.사각형_2452;
            button29.Location = new Point(7, 231);
            button29.Name = "button29";
            button29.Size = new Size(401, 75);
            button29.TabIndex = 20;
            button29.UseVisualStyleBackColor = true;
            
            // closeButton
            closeButton.BackColor = Color.White;
            closeButton.Cursor = Cursors.Hand;
            closeButton.FlatAppearance.BorderColor = Color.White;
            closeButton.FlatStyle = FlatStyle.Flat;
            closeButton.Image = Resources.그룹_5639;
            closeButton.Location = new Point(337, 12);
            closeButton.Margin = new Padding(0);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(64, 60);
            closeButton.TabIndex = 9;
            closeButton.UseVisualStyleBackColor = false;
            closeButton.Click += new EventHandler(closeButton_Click);
            
            // button45
            button45.Cursor = Cursors.Hand;
            button45.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button45.FlatAppearance.MouseDownBackColor = Color.White;
            button45.FlatAppearance.MouseOverBackColor = Color.White;
            button45.FlatStyle = FlatStyle.Flat;
            button45.Image = Resources.사각형_2452;
            button45.Location = new Point(7, 387);
            button45.Name = "button45";
            button45.Size = new Size(401, 75);
            button45.TabIndex = 34;
            button45.UseVisualStyleBackColor = true;
            button45.Visible = false;
            
            // printPortChoosePop
            printPortChoosePop.BackColor = Color.FromArgb(234, 234, 236);
            printPortChoosePop.Controls.Add(label3);
            printPortChoosePop.Controls.Add(pictureBox9);
            printPortChoosePop.Controls.Add(label2);
            printPortChoosePop.Controls.Add(button49);
            printPortChoosePop.Controls.Add(pictureBox6);
            printPortChoosePop.Controls.Add(cbPrinters);
            printPortChoosePop.Controls.Add(button51);
            printPortChoosePop.Controls.Add(pictureBox7);
            printPortChoosePop.Controls.Add(pictureBox8);
            printPortChoosePop.Controls.Add(button53);
            printPortChoosePop.Controls.Add(button54);
            printPortChoosePop.Cursor = Cursors.Default;
            printPortChoosePop.Location = new Point(305, 115);
            printPortChoosePop.Name = "printPortChoosePop";
            printPortChoosePop.Size = new Size(414, 320);
            printPortChoosePop.TabIndex = 24;
            printPortChoosePop.Visible = false;
            
            // label3
            label3.AutoSize = true;
            label3.BackColor = Color.White;
            label3.Location = new Point(48, 100);
            label3.Name = "label3";
            label3.Size = new Size(201, 12);
            label3.TabIndex = 43;
            label3.Text = "연결할 프린터 포트를 선택해주세요.";
            
            // pictureBox9
            pictureBox9.BackColor = Color.White;
            pictureBox9.Location = new Point(10, 84);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new Size(394, 64);
            pictureBox9.TabIndex = 42;
            pictureBox9.TabStop = false;
            
            // label2
            label2.AutoSize = true;
            label2.BackColor = Color.White;
            label2.ForeColor = Color.FromArgb(31, 34, 45);
            label2.Location = new Point(30, 175);
            label2.Name = "label2";
            label2.Size = new Size(57, 12);
            label2.TabIndex = 41;
            label2.Text = "포트 설정";
            
            // button49
            button49.BackColor = Color.White;
            button49.Cursor = Cursors.Hand;
            button49.FlatAppearance.BorderColor = Color.Black;
            button49.FlatStyle = FlatStyle.Flat;
            button49.Image = Resources.Icon_left1;
            button49.Location = new Point(340, 158);
            button49.Name = "button49";
            button49.Size = new Size(64, 64);
            button49.TabIndex = 39;
            button49.UseVisualStyleBackColor = false;
            button49.Click += new EventHandler(pictureBox6_Click);
            
            // pictureBox6
            pictureBox6.Cursor = Cursors.Hand;
            pictureBox6.Image = Resources.사각형_2660;
            pictureBox6.Location = new Point(10, 158);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(394, 64);
            pictureBox6.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox6.TabIndex = 40;
            pictureBox6.TabStop = false;
            pictureBox6.Click += new EventHandler(pictureBox6_Click);
            
            // cbPrinters
            cbPrinters.DropDownHeight = 200;
            cbPrinters.FlatStyle = FlatStyle.Flat;
            cbPrinters.FormattingEnabled = true;
            cbPrinters.IntegralHeight = false;
            cbPrinters.Location = new Point(11, 182);
            cbPrinters.Margin = new Padding(0);
            cbPrinters.Name = "cbPrinters";
            cbPrinters.RightToLeft = RightToLeft.No;
            cbPrinters.Size = new Size(327, 20);
            cbPrinters.TabIndex = 38;
            cbPrinters.SelectionChangeCommitted += new EventHandler(comboBox1_SelectionChangeCommitted);
            
            // button51
            button51.BackColor = Color.White;
            button51.Cursor = Cursors.Hand;
            button51.FlatAppearance.BorderColor = Color.White;
            button51.FlatStyle = FlatStyle.Flat;
            button51.Image = Resources.그룹_5639;
            button51.Location = new Point(337, 12);
            button51.Margin = new Padding(0);
            button51.Name = "button51";
            button51.Size = new Size(64, 60);
            button51.TabIndex = 10;
            button51.UseVisualStyleBackColor = false;
            button51.Click += new EventHandler(button51_Click);
            
            // pictureBox7
            pictureBox7.BackColor = Color.White;
            pictureBox7.Image = Resources.그룹_56382;
            pictureBox7.Location = new Point(54, 26);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(140, 33);
            pictureBox7.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox7.TabIndex = 23;
            pictureBox7.TabStop = false;
            
            // pictureBox8
            pictureBox8.BackColor = Color.White;
            pictureBox8.Location = new Point(10, 10);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new Size(394, 64);
            pictureBox8.TabIndex = 22;
            pictureBox8.TabStop = false;
            
            // button53
            button53.BackColor = Color.FromArgb(31, 33, 45);
            button53.Cursor = Cursors.Hand;
            button53.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button53.FlatStyle = FlatStyle.Flat;
            button53.ForeColor = Color.White;
            button53.Location = new Point(206, 243);
            button53.Margin = new Padding(0);
            button53.Name = "button53";
            button53.Size = new Size(197, 64);
            button53.TabIndex = 2;
            button53.Text = "저장";
            button53.UseVisualStyleBackColor = false;
            button53.Click += new EventHandler(button53_Click);
            
            // button54
            button54.BackColor = Color.White;
            button54.Cursor = Cursors.Hand;
            button54.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button54.FlatStyle = FlatStyle.Flat;
            button54.Location = new Point(10, 243);
            button54.Margin = new Padding(0);
            button54.Name = "button54";
            button54.Size = new Size(197, 64);
            button54.TabIndex = 1;
            button54.Text = "취소";
            button54.UseVisualStyleBackColor = false;
            button54.Click += new EventHandler(button54_Click);
            
            // printAddPop
            printAddPop.BackColor = Color.FromArgb(234, 234, 236);
            printAddPop.Controls.Add(label9);
            printAddPop.Controls.Add(tbxPrinterName);
            printAddPop.Controls.Add(label4);
            printAddPop.Controls.Add(pictureBox10);
            printAddPop.Controls.Add(button55);
            printAddPop.Controls.Add(pictureBox13);
            printAddPop.Controls.Add(button56);
            printAddPop.Controls.Add(button57);
            printAddPop.Controls.Add(button52);
            printAddPop.Cursor = Cursors.Default;
            printAddPop.Location = new Point(305, 115);
            printAddPop.Name = "printAddPop";
            printAddPop.Size = new Size(414, 320);
            printAddPop.TabIndex = 44;
            printAddPop.Visible = false;
            
            // label9
            label9.AutoSize = true;
            label9.BackColor = Color.White;
            label9.Location = new Point(54, 26);
            label9.Name = "label9";
            label9.Size = new Size(69, 12);
            label9.TabIndex = 46;
            label9.Text = "프린터 추가";
            
            // tbxPrinterName
            tbxPrinterName.BorderStyle = BorderStyle.None;
            tbxPrinterName.ForeColor = Color.FromArgb(234, 234, 236);
            tbxPrinterName.Location = new Point(27, 181);
            tbxPrinterName.Name = "tbxPrinterName";
            tbxPrinterName.Size = new Size(370, 14);
            tbxPrinterName.TabIndex = 45;
            tbxPrinterName.Text = "최대 8자 입력 가능";
            tbxPrinterName.MouseDown += new MouseEventHandler(textBox3_MouseDown);
            
            // label4
            label4.AutoSize = true;
            label4.BackColor = Color.White;
            label4.Location = new Point(51, 100);
            label4.Name = "label4";
            label4.Size = new Size(185, 12);
            label4.TabIndex = 43;
            label4.Text = "저장할 프린터명을 입력해주세요.";
            
            // pictureBox10
            pictureBox10.BackColor = Color.White;
            pictureBox10.Location = new Point(10, 84);
            pictureBox10.Name = "pictureBox10";
            pictureBox10.Size = new Size(394, 64);
            pictureBox10.TabIndex = 42;
            pictureBox10.TabStop = false;
            
            // button55
            button55.BackColor = Color.White;
            button55.Cursor = Cursors.Hand;
            button55.FlatAppearance.BorderColor = Color.White;
            button55.FlatStyle = FlatStyle.Flat;
            button55.Image = Resources.그룹_5639;
            button55.Location = new Point(337, 12);
            button55.Margin = new Padding(0);
            button55.Name = "button55";
            button55.Size = new Size(64, 60);
            button55.TabIndex = 10;
            button55.UseVisualStyleBackColor = false;
            button55.Click += new EventHandler(button55_Click);
            
            // pictureBox13
            pictureBox13.BackColor = Color.White;
            pictureBox13.Location = new Point(10, 10);
            pictureBox13.Name = "pictureBox13";
            pictureBox13.Size = new Size(394, 64);
            pictureBox13.TabIndex = 22;
            pictureBox13.TabStop = false;
            
            // button56
            button56.BackColor = Color.FromArgb(255, 188, 47);
            button56.Cursor = Cursors.Hand;
            button56.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button56.FlatStyle = FlatStyle.Flat;
            button56.ForeColor = Color.White;
            button56.Location = new Point(206, 243);
            button56.Margin = new Padding(0);
            button56.Name = "button56";
            button56.Size = new Size(197, 64);
            button56.TabIndex = 2;
            button56.Text = "저장";
            button56.UseVisualStyleBackColor = false;
            button56.Click += new EventHandler(button56_Click);
            
            // button57
            button57.BackColor = Color.White;
            button57.Cursor = Cursors.Hand;
            button57.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button57.FlatStyle = FlatStyle.Flat;
            button57.Location = new Point(10, 243);
            button57.Margin = new Padding(0);
            button57.Name = "button57";
            button57.Size = new Size(197, 64);
            button57.TabIndex = 1;
            button57.Text = "취소";
            button57.UseVisualStyleBackColor = false;
            button57.Click += new EventHandler(button57_Click);
            
            // button52
            button52.Cursor = Cursors.Hand;
            button52.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button52.FlatAppearance.MouseDownBackColor = Color.FromArgb(234, 234, 236);
            button52.FlatAppearance.MouseOverBackColor = Color.FromArgb(234, 234, 236);
            button52.FlatStyle = FlatStyle.Flat;
            button52.Image = Resources.사각형_2452;
            button52.Location = new Point(5, 158);
            button52.Name = "button52";
            button52.Size = new Size(401, 75);
            button52.TabIndex = 44;
            button52.UseVisualStyleBackColor = true;
            
            // bilPop
            bilPop.BackColor = Color.FromArgb(234, 234, 236);
            bilPop.Controls.Add(button61);
            bilPop.Controls.Add(button62);
            bilPop.Controls.Add(button59);
            bilPop.Controls.Add(button60);
            bilPop.Controls.Add(button58);
            bilPop.Controls.Add(button67);
            bilPop.Controls.Add(panel8);
            bilPop.Controls.Add(panel9);
            bilPop.Cursor = Cursors.Hand;
            bilPop.Location = new Point(305, 115);
            bilPop.Margin = new Padding(0);
            bilPop.Name = "bilPop";
            bilPop.Size = new Size(414, 542);
            bilPop.TabIndex = 25;
            bilPop.Visible = false;
            
            // button61
            button61.BackColor = Color.White;
            button61.Cursor = Cursors.Hand;
            button61.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button61.FlatAppearance.CheckedBackColor = Color.White;
            button61.FlatStyle = FlatStyle.Flat;
            button61.Image = Resources.arrow_down_s_line;
            button61.Location = new Point(340, 394);
            button61.Margin = new Padding(0);
            button61.Name = "button61";
            button61.Size = new Size(64, 64);
            button61.TabIndex = 19;
            button61.UseVisualStyleBackColor = false;
            button61.Click += new EventHandler(button61_Click);
            
            // button62
            button62.BackColor = Color.White;
            button62.Cursor = Cursors.Hand;
            button62.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button62.FlatAppearance.CheckedBackColor = Color.White;
            button62.FlatStyle = FlatStyle.Flat;
            button62.Image = Resources.arrow_up_s_line;
            button62.Location = new Point(276, 394);
            button62.Margin = new Padding(0);
            button62.Name = "button62";
            button62.Size = new Size(64, 64);
            button62.TabIndex = 18;
            button62.UseVisualStyleBackColor = false;
            button62.Click += new EventHandler(button62_Click);
            
            // button59
            button59.BackColor = Color.FromArgb(255, 188, 47);
            button59.Cursor = Cursors.Hand;
            button59.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button59.FlatStyle = FlatStyle.Flat;
            button59.ForeColor = Color.White;
            button59.Location = new Point(207, 468);
            button59.Margin = new Padding(0);
            button59.Name = "button59";
            button59.Size = new Size(197, 64);
            button59.TabIndex = 17;
            button59.Text = "저장";
            button59.UseVisualStyleBackColor = false;
            button59.Click += new EventHandler(button59_Click);
            
            // button60
            button60.BackColor = Color.White;
            button60.Cursor = Cursors.Hand;
            button60.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button60.FlatStyle = FlatStyle.Flat;
            button60.Location = new Point(11, 468);
            button60.Margin = new Padding(0);
            button60.Name = "button60";
            button60.Size = new Size(197, 64);
            button60.TabIndex = 16;
            button60.Text = "취소";
            button60.UseVisualStyleBackColor = false;
            button60.Click += new EventHandler(button60_Click);
            
            // button58
            button58.BackColor = Color.White;
            button58.Cursor = Cursors.Hand;
            button58.FlatAppearance.BorderColor = Color.White;
            button58.FlatStyle = FlatStyle.Flat;
            button58.Image = Resources.그룹_5639;
            button58.Location = new Point(337, 12);
            button58.Margin = new Padding(0);
            button58.Name = "button58";
            button58.Size = new Size(64, 60);
            button58.TabIndex = 9;
            button58.UseVisualStyleBackColor = false;
            button58.Click += new EventHandler(button58_Click);
            
            // button67
            button67.BackColor = Color.White;
            button67.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button67.FlatAppearance.MouseDownBackColor = Color.White;
        }
        #endregion
    }
}
