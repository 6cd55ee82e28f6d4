/*
 * Continues the designer layout after InitializeSettingAndBoardPanels: it finishes pictureBox70
 * (the last "selected" picture of panel11 in bill_2Pop) and lays out the six popup panels that no
 * other part sets up: boardratePop (11), originWritePop (15), timeDiscountPop (21), barodelPop
 * (22), printerRenamePop (18) and searchPop (23/24). The panels themselves are added to the form
 * in InitializeShopStopPanelAndForm; fonts come from MSystemFont in setPopupScreen, like the other
 * panels. button128-130 and pictureBox88 are configured in InitializeOrderPanels and only placed
 * in searchPop here.
 */
namespace Lanvero.POS.Forms
{
    public partial class PopUpScreen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only sets properties, parents and events; every control is created in
        /// InitializeComponent before this runs (between InitializeSettingAndBoardPanels and
        /// InitializeOrderPanels).
        /// </summary>
        private void InitializePrinterAndPromotionPanels()
        {
            // pictureBox70 (continued from InitializeSettingAndBoardPanels)
            this.pictureBox70.Location = new System.Drawing.Point(20, 210);
            this.pictureBox70.Name = "pictureBox70";
            this.pictureBox70.Size = new System.Drawing.Size(24, 24);
            this.pictureBox70.TabIndex = 18;
            this.pictureBox70.TabStop = false;
            // 
            // boardratePop
            // 11 전송속도(baud rate): 14 radio buttons in groupBox1, scrolled inside panel14 by button107/108
            this.boardratePop.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.boardratePop.Controls.Add(this.button107);
            this.boardratePop.Controls.Add(this.button108);
            this.boardratePop.Controls.Add(this.button109);
            this.boardratePop.Controls.Add(this.button110);
            this.boardratePop.Controls.Add(this.button111);
            this.boardratePop.Controls.Add(this.button112);
            this.boardratePop.Controls.Add(this.panel14);
            this.boardratePop.Controls.Add(this.panel13);
            this.boardratePop.Cursor = System.Windows.Forms.Cursors.Default;
            this.boardratePop.Location = new System.Drawing.Point(305, 115);
            this.boardratePop.Margin = new System.Windows.Forms.Padding(0);
            this.boardratePop.Name = "boardratePop";
            this.boardratePop.Size = new System.Drawing.Size(414, 542);
            this.boardratePop.TabIndex = 27;
            this.boardratePop.Visible = false;
            // 
            // button107
            // 
            this.button107.BackColor = System.Drawing.Color.White;
            this.button107.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button107.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button107.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.button107.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button107.Image = global::Lanvero.POS.Properties.Resources.arrow_down_s_line;
            this.button107.Location = new System.Drawing.Point(340, 394);
            this.button107.Margin = new System.Windows.Forms.Padding(0);
            this.button107.Name = "button107";
            this.button107.Size = new System.Drawing.Size(64, 64);
            this.button107.TabIndex = 19;
            this.button107.UseVisualStyleBackColor = false;
            this.button107.Click += new System.EventHandler(this.button107_Click);
            // 
            // button108
            // 
            this.button108.BackColor = System.Drawing.Color.White;
            this.button108.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button108.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button108.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.button108.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button108.Image = global::Lanvero.POS.Properties.Resources.arrow_up_s_line;
            this.button108.Location = new System.Drawing.Point(276, 394);
            this.button108.Margin = new System.Windows.Forms.Padding(0);
            this.button108.Name = "button108";
            this.button108.Size = new System.Drawing.Size(64, 64);
            this.button108.TabIndex = 18;
            this.button108.UseVisualStyleBackColor = false;
            this.button108.Click += new System.EventHandler(this.button108_Click);
            // 
            // button109
            // 
            this.button109.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.button109.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button109.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button109.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button109.ForeColor = System.Drawing.Color.White;
            this.button109.Location = new System.Drawing.Point(207, 468);
            this.button109.Margin = new System.Windows.Forms.Padding(0);
            this.button109.Name = "button109";
            this.button109.Size = new System.Drawing.Size(197, 64);
            this.button109.TabIndex = 17;
            this.button109.Text = "저장";
            this.button109.UseVisualStyleBackColor = false;
            this.button109.Click += new System.EventHandler(this.button109_Click);
            // 
            // button110
            // 
            this.button110.BackColor = System.Drawing.Color.White;
            this.button110.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button110.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button110.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button110.Location = new System.Drawing.Point(11, 468);
            this.button110.Margin = new System.Windows.Forms.Padding(0);
            this.button110.Name = "button110";
            this.button110.Size = new System.Drawing.Size(197, 64);
            this.button110.TabIndex = 16;
            this.button110.Text = "취소";
            this.button110.UseVisualStyleBackColor = false;
            this.button110.Click += new System.EventHandler(this.button110_Click);
            // 
            // button111
            // 
            this.button111.BackColor = System.Drawing.Color.White;
            this.button111.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button111.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button111.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button111.Image = global::Lanvero.POS.Properties.Resources.그룹_5639;
            this.button111.Location = new System.Drawing.Point(337, 12);
            this.button111.Margin = new System.Windows.Forms.Padding(0);
            this.button111.Name = "button111";
            this.button111.Size = new System.Drawing.Size(64, 60);
            this.button111.TabIndex = 9;
            this.button111.UseVisualStyleBackColor = false;
            this.button111.Click += new System.EventHandler(this.button111_Click);
            // 
            // button112
            // 
            this.button112.BackColor = System.Drawing.Color.White;
            this.button112.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button112.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button112.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button112.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button112.Location = new System.Drawing.Point(10, 10);
            this.button112.Margin = new System.Windows.Forms.Padding(0);
            this.button112.Name = "button112";
            this.button112.Size = new System.Drawing.Size(394, 64);
            this.button112.TabIndex = 0;
            this.button112.Text = "       전송속도 변경";
            this.button112.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button112.UseVisualStyleBackColor = false;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.groupBox1);
            this.panel14.Location = new System.Drawing.Point(10, 83);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(394, 305);
            this.panel14.TabIndex = 20;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton14);
            this.groupBox1.Controls.Add(this.radioButton13);
            this.groupBox1.Controls.Add(this.radioButton12);
            this.groupBox1.Controls.Add(this.radioButton11);
            this.groupBox1.Controls.Add(this.radioButton10);
            this.groupBox1.Controls.Add(this.radioButton9);
            this.groupBox1.Controls.Add(this.radioButton8);
            this.groupBox1.Controls.Add(this.radioButton7);
            this.groupBox1.Controls.Add(this.radioButton6);
            this.groupBox1.Controls.Add(this.radioButton5);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(394, 705);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton1.Location = new System.Drawing.Point(20, 10);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(86, 33);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Tag = "110";
            this.radioButton1.Text = "110";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton2.Location = new System.Drawing.Point(20, 60);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(86, 33);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Tag = "300";
            this.radioButton2.Text = "300";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton3.Location = new System.Drawing.Point(20, 110);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(86, 33);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Tag = "600";
            this.radioButton3.Text = "600";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton4.Location = new System.Drawing.Point(20, 160);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(98, 33);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Tag = "1200";
            this.radioButton4.Text = "1200";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton5.Location = new System.Drawing.Point(20, 210);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(98, 33);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.Tag = "2400";
            this.radioButton5.Text = "2400";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton6.Location = new System.Drawing.Point(20, 260);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(98, 33);
            this.radioButton6.TabIndex = 5;
            this.radioButton6.Tag = "4800";
            this.radioButton6.Text = "4800";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton7.Checked = true;
            this.radioButton7.Location = new System.Drawing.Point(20, 310);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(98, 33);
            this.radioButton7.TabIndex = 6;
            this.radioButton7.TabStop = true;
            this.radioButton7.Tag = "9600";
            this.radioButton7.Text = "9600";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton8.Location = new System.Drawing.Point(20, 360);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(110, 33);
            this.radioButton8.TabIndex = 7;
            this.radioButton8.Tag = "14400";
            this.radioButton8.Text = "14400";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton9.Location = new System.Drawing.Point(20, 410);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(110, 33);
            this.radioButton9.TabIndex = 8;
            this.radioButton9.Tag = "19200";
            this.radioButton9.Text = "19200";
            this.radioButton9.UseVisualStyleBackColor = true;
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton10.Location = new System.Drawing.Point(20, 460);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(110, 33);
            this.radioButton10.TabIndex = 9;
            this.radioButton10.Tag = "38400";
            this.radioButton10.Text = "38400";
            this.radioButton10.UseVisualStyleBackColor = true;
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton11.Location = new System.Drawing.Point(20, 510);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(110, 33);
            this.radioButton11.TabIndex = 10;
            this.radioButton11.Tag = "57600";
            this.radioButton11.Text = "57600";
            this.radioButton11.UseVisualStyleBackColor = true;
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton12.Location = new System.Drawing.Point(20, 560);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(122, 33);
            this.radioButton12.TabIndex = 11;
            this.radioButton12.Tag = "115200";
            this.radioButton12.Text = "115200";
            this.radioButton12.UseVisualStyleBackColor = true;
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton13.Location = new System.Drawing.Point(20, 610);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(122, 33);
            this.radioButton13.TabIndex = 12;
            this.radioButton13.Tag = "128000";
            this.radioButton13.Text = "128000";
            this.radioButton13.UseVisualStyleBackColor = true;
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton14.Location = new System.Drawing.Point(20, 660);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(122, 33);
            this.radioButton14.TabIndex = 13;
            this.radioButton14.Tag = "256000";
            this.radioButton14.Text = "256000";
            this.radioButton14.UseVisualStyleBackColor = true;

            // 
            // panel13
            // (five baud rates as check pictures, the layout of panel8; hidden behind panel14)
            this.panel13.Controls.Add(this.label73);
            this.panel13.Controls.Add(this.pictureBox45);
            this.panel13.Controls.Add(this.label74);
            this.panel13.Controls.Add(this.pictureBox46);
            this.panel13.Controls.Add(this.label75);
            this.panel13.Controls.Add(this.pictureBox47);
            this.panel13.Controls.Add(this.pictureBox48);
            this.panel13.Controls.Add(this.label77);
            this.panel13.Controls.Add(this.label76);
            this.panel13.Controls.Add(this.pictureBox49);
            this.panel13.Location = new System.Drawing.Point(10, 83);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(394, 305);
            this.panel13.TabIndex = 21;
            this.panel13.Visible = false;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(61, 5);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(120, 33);
            this.label73.TabIndex = 2;
            this.label73.Tag = "9600";
            this.label73.Text = "9600";
            // 
            // pictureBox45
            // 
            this.pictureBox45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox45.Image = global::Lanvero.POS.Properties.Resources.사각형_2597;
            this.pictureBox45.Location = new System.Drawing.Point(20, 10);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(24, 24);
            this.pictureBox45.TabIndex = 1;
            this.pictureBox45.TabStop = false;
            this.pictureBox45.Tag = "9600";
            this.pictureBox45.Click += new System.EventHandler(this.pictureBox45_Click);
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(61, 55);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(120, 33);
            this.label74.TabIndex = 4;
            this.label74.Tag = "19200";
            this.label74.Text = "19200";
            // 
            // pictureBox46
            // 
            this.pictureBox46.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox46.Image = global::Lanvero.POS.Properties.Resources.사각형_2597;
            this.pictureBox46.Location = new System.Drawing.Point(20, 60);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.Size = new System.Drawing.Size(24, 24);
            this.pictureBox46.TabIndex = 3;
            this.pictureBox46.TabStop = false;
            this.pictureBox46.Tag = "19200";
            this.pictureBox46.Click += new System.EventHandler(this.pictureBox45_Click);
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(61, 105);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(120, 33);
            this.label75.TabIndex = 6;
            this.label75.Tag = "38400";
            this.label75.Text = "38400";
            // 
            // pictureBox47
            // 
            this.pictureBox47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox47.Image = global::Lanvero.POS.Properties.Resources.사각형_2597;
            this.pictureBox47.Location = new System.Drawing.Point(20, 110);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(24, 24);
            this.pictureBox47.TabIndex = 5;
            this.pictureBox47.TabStop = false;
            this.pictureBox47.Tag = "38400";
            this.pictureBox47.Click += new System.EventHandler(this.pictureBox45_Click);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(61, 155);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(120, 33);
            this.label76.TabIndex = 8;
            this.label76.Tag = "57600";
            this.label76.Text = "57600";
            // 
            // pictureBox48
            // 
            this.pictureBox48.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox48.Image = global::Lanvero.POS.Properties.Resources.사각형_2597;
            this.pictureBox48.Location = new System.Drawing.Point(20, 160);
            this.pictureBox48.Name = "pictureBox48";
            this.pictureBox48.Size = new System.Drawing.Size(24, 24);
            this.pictureBox48.TabIndex = 7;
            this.pictureBox48.TabStop = false;
            this.pictureBox48.Tag = "57600";
            this.pictureBox48.Click += new System.EventHandler(this.pictureBox45_Click);
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(61, 205);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(120, 33);
            this.label77.TabIndex = 10;
            this.label77.Tag = "115200";
            this.label77.Text = "115200";
            // 
            // pictureBox49
            // 
            this.pictureBox49.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox49.Image = global::Lanvero.POS.Properties.Resources.사각형_2597;
            this.pictureBox49.Location = new System.Drawing.Point(20, 210);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(24, 24);
            this.pictureBox49.TabIndex = 9;
            this.pictureBox49.TabStop = false;
            this.pictureBox49.Tag = "115200";
            this.pictureBox49.Click += new System.EventHandler(this.pictureBox45_Click);
            // 
            // originWritePop
            // 15 원산지 표기: textBox4 holds the origin text (filled from _origin_info)
            this.originWritePop.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.originWritePop.Controls.Add(this.textBox4);
            this.originWritePop.Controls.Add(this.button82);
            this.originWritePop.Controls.Add(this.button83);
            this.originWritePop.Controls.Add(this.button87);
            this.originWritePop.Controls.Add(this.button91);
            this.originWritePop.Cursor = System.Windows.Forms.Cursors.Default;
            this.originWritePop.Location = new System.Drawing.Point(305, 115);
            this.originWritePop.Margin = new System.Windows.Forms.Padding(0);
            this.originWritePop.Name = "originWritePop";
            this.originWritePop.Size = new System.Drawing.Size(414, 542);
            this.originWritePop.TabIndex = 28;
            this.originWritePop.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.White;
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4.Location = new System.Drawing.Point(10, 84);
            this.textBox4.Margin = new System.Windows.Forms.Padding(0);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox4.Size = new System.Drawing.Size(394, 374);
            this.textBox4.TabIndex = 1;
            // 
            // button82
            // 
            this.button82.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.button82.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button82.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button82.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button82.ForeColor = System.Drawing.Color.White;
            this.button82.Location = new System.Drawing.Point(207, 468);
            this.button82.Margin = new System.Windows.Forms.Padding(0);
            this.button82.Name = "button82";
            this.button82.Size = new System.Drawing.Size(197, 64);
            this.button82.TabIndex = 17;
            this.button82.Text = "저장";
            this.button82.UseVisualStyleBackColor = false;
            this.button82.Click += new System.EventHandler(this.button82_Click);
            // 
            // button83
            // 
            this.button83.BackColor = System.Drawing.Color.White;
            this.button83.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button83.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button83.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button83.Location = new System.Drawing.Point(11, 468);
            this.button83.Margin = new System.Windows.Forms.Padding(0);
            this.button83.Name = "button83";
            this.button83.Size = new System.Drawing.Size(197, 64);
            this.button83.TabIndex = 16;
            this.button83.Text = "취소";
            this.button83.UseVisualStyleBackColor = false;
            this.button83.Click += new System.EventHandler(this.button83_Click);
            // 
            // button87
            // 
            this.button87.BackColor = System.Drawing.Color.White;
            this.button87.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button87.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button87.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button87.Image = global::Lanvero.POS.Properties.Resources.그룹_5639;
            this.button87.Location = new System.Drawing.Point(337, 12);
            this.button87.Margin = new System.Windows.Forms.Padding(0);
            this.button87.Name = "button87";
            this.button87.Size = new System.Drawing.Size(64, 60);
            this.button87.TabIndex = 9;
            this.button87.UseVisualStyleBackColor = false;
            this.button87.Click += new System.EventHandler(this.button87_Click);
            // 
            // button91
            // 
            this.button91.BackColor = System.Drawing.Color.White;
            this.button91.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button91.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button91.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button91.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button91.Location = new System.Drawing.Point(10, 10);
            this.button91.Margin = new System.Windows.Forms.Padding(0);
            this.button91.Name = "button91";
            this.button91.Size = new System.Drawing.Size(394, 64);
            this.button91.TabIndex = 0;
            this.button91.Text = "       원산지 표기 변경";
            this.button91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button91.UseVisualStyleBackColor = false;
            // 
            // timeDiscountPop
            // 21 타임할인 적용/해제: textBox3 shows the time window and percent
            this.timeDiscountPop.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.timeDiscountPop.Controls.Add(this.label85);
            this.timeDiscountPop.Controls.Add(this.textBox3);
            this.timeDiscountPop.Controls.Add(this.button33);
            this.timeDiscountPop.Controls.Add(this.pictureBox59);
            this.timeDiscountPop.Controls.Add(this.button35);
            this.timeDiscountPop.Controls.Add(this.button36);
            this.timeDiscountPop.Controls.Add(this.button37);
            this.timeDiscountPop.Cursor = System.Windows.Forms.Cursors.Default;
            this.timeDiscountPop.Location = new System.Drawing.Point(305, 200);
            this.timeDiscountPop.Margin = new System.Windows.Forms.Padding(0);
            this.timeDiscountPop.Name = "timeDiscountPop";
            this.timeDiscountPop.Size = new System.Drawing.Size(414, 250);
            this.timeDiscountPop.TabIndex = 29;
            this.timeDiscountPop.Visible = false;
            // 
            // label85
            // 
            this.label85.BackColor = System.Drawing.Color.White;
            this.label85.Location = new System.Drawing.Point(25, 26);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(250, 33);
            this.label85.TabIndex = 46;
            this.label85.Text = "타임할인 적용";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.White;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Location = new System.Drawing.Point(23, 110);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(370, 14);
            this.textBox3.TabIndex = 21;
            this.textBox3.TabStop = false;
            // 
            // button33
            // 
            this.button33.BackColor = System.Drawing.Color.White;
            this.button33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button33.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button33.Image = global::Lanvero.POS.Properties.Resources.그룹_5639;
            this.button33.Location = new System.Drawing.Point(337, 12);
            this.button33.Margin = new System.Windows.Forms.Padding(0);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(64, 60);
            this.button33.TabIndex = 10;
            this.button33.UseVisualStyleBackColor = false;
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // pictureBox59
            // 
            this.pictureBox59.BackColor = System.Drawing.Color.White;
            this.pictureBox59.Location = new System.Drawing.Point(10, 10);
            this.pictureBox59.Name = "pictureBox59";
            this.pictureBox59.Size = new System.Drawing.Size(394, 64);
            this.pictureBox59.TabIndex = 22;
            this.pictureBox59.TabStop = false;
            // 
            // button35
            // 
            this.button35.BackColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.button35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button35.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button35.ForeColor = System.Drawing.Color.White;
            this.button35.Location = new System.Drawing.Point(206, 168);
            this.button35.Margin = new System.Windows.Forms.Padding(0);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(197, 64);
            this.button35.TabIndex = 2;
            this.button35.Text = "적용";
            this.button35.UseVisualStyleBackColor = false;
            this.button35.Click += new System.EventHandler(this.button35_Click);
            // 
            // button36
            // 
            this.button36.BackColor = System.Drawing.Color.White;
            this.button36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button36.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button36.Location = new System.Drawing.Point(10, 168);
            this.button36.Margin = new System.Windows.Forms.Padding(0);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(197, 64);
            this.button36.TabIndex = 1;
            this.button36.Text = "취소";
            this.button36.UseVisualStyleBackColor = false;
            this.button36.Click += new System.EventHandler(this.button36_Click);
            // 
            // button37
            // 
            this.button37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button37.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button37.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button37.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button37.Image = global::Lanvero.POS.Properties.Resources.사각형_2452;
            this.button37.Location = new System.Drawing.Point(5, 84);
            this.button37.Margin = new System.Windows.Forms.Padding(0);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(401, 75);
            this.button37.TabIndex = 44;
            this.button37.UseVisualStyleBackColor = true;
            // 
            // barodelPop
            // 22 바로배달 시작/해제
            this.barodelPop.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.barodelPop.Controls.Add(this.label84);
            this.barodelPop.Controls.Add(this.label88);
            this.barodelPop.Controls.Add(this.label87);
            this.barodelPop.Controls.Add(this.button38);
            this.barodelPop.Controls.Add(this.button39);
            this.barodelPop.Controls.Add(this.button40);
            this.barodelPop.Controls.Add(this.button42);
            this.barodelPop.Controls.Add(this.pictureBox56);
            this.barodelPop.Cursor = System.Windows.Forms.Cursors.Default;
            this.barodelPop.Location = new System.Drawing.Point(305, 200);
            this.barodelPop.Margin = new System.Windows.Forms.Padding(0);
            this.barodelPop.Name = "barodelPop";
            this.barodelPop.Size = new System.Drawing.Size(414, 250);
            this.barodelPop.TabIndex = 30;
            this.barodelPop.Visible = false;
            // 
            // label84
            // 
            this.label84.BackColor = System.Drawing.Color.White;
            this.label84.Location = new System.Drawing.Point(25, 26);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(250, 33);
            this.label84.TabIndex = 46;
            this.label84.Text = "바로배달";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.BackColor = System.Drawing.Color.White;
            this.label88.Location = new System.Drawing.Point(20, 97);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(271, 12);
            this.label88.TabIndex = 49;
            this.label88.Text = "30분간 상위 노출되며 하루에 3번 사용 가능합니다.";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.BackColor = System.Drawing.Color.White;
            this.label87.ForeColor = System.Drawing.Color.FromArgb(151, 153, 161);
            this.label87.Location = new System.Drawing.Point(20, 127);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(229, 12);
            this.label87.TabIndex = 50;
            this.label87.Text = "";
            // 
            // button38
            // 
            this.button38.BackColor = System.Drawing.Color.White;
            this.button38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button38.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button38.Image = global::Lanvero.POS.Properties.Resources.그룹_5639;
            this.button38.Location = new System.Drawing.Point(337, 12);
            this.button38.Margin = new System.Windows.Forms.Padding(0);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(64, 60);
            this.button38.TabIndex = 10;
            this.button38.UseVisualStyleBackColor = false;
            this.button38.Click += new System.EventHandler(this.button38_Click);
            // 
            // button39
            // 
            this.button39.BackColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.button39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button39.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button39.ForeColor = System.Drawing.Color.White;
            this.button39.Location = new System.Drawing.Point(206, 168);
            this.button39.Margin = new System.Windows.Forms.Padding(0);
            this.button39.Name = "button39";
            this.button39.Size = new System.Drawing.Size(197, 64);
            this.button39.TabIndex = 2;
            this.button39.Text = "시작";
            this.button39.UseVisualStyleBackColor = false;
            this.button39.Click += new System.EventHandler(this.button39_Click);
            // 
            // button40
            // 
            this.button40.BackColor = System.Drawing.Color.White;
            this.button40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button40.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button40.Location = new System.Drawing.Point(10, 168);
            this.button40.Margin = new System.Windows.Forms.Padding(0);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(197, 64);
            this.button40.TabIndex = 1;
            this.button40.Text = "취소";
            this.button40.UseVisualStyleBackColor = false;
            this.button40.Click += new System.EventHandler(this.button40_Click);
            // 
            // button42
            // 
            this.button42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button42.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button42.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button42.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button42.Image = global::Lanvero.POS.Properties.Resources.사각형_2452;
            this.button42.Location = new System.Drawing.Point(5, 84);
            this.button42.Margin = new System.Windows.Forms.Padding(0);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(401, 75);
            this.button42.TabIndex = 44;
            this.button42.UseVisualStyleBackColor = true;
            // 
            // pictureBox56
            // 
            this.pictureBox56.BackColor = System.Drawing.Color.White;
            this.pictureBox56.Location = new System.Drawing.Point(10, 10);
            this.pictureBox56.Name = "pictureBox56";
            this.pictureBox56.Size = new System.Drawing.Size(394, 64);
            this.pictureBox56.TabIndex = 22;
            this.pictureBox56.TabStop = false;
            // 
            // printerRenamePop
            // 18 프린터명 변경: printerRenameSet holds the new name (the layout of printPortChoosePop/printAddPop)
            this.printerRenamePop.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.printerRenamePop.Controls.Add(this.pictureBox61);
            this.printerRenamePop.Controls.Add(this.button113);
            this.printerRenamePop.Controls.Add(this.pictureBox57);
            this.printerRenamePop.Controls.Add(this.label89);
            this.printerRenamePop.Controls.Add(this.pictureBox58);
            this.printerRenamePop.Controls.Add(this.printerRenameSet);
            this.printerRenamePop.Controls.Add(this.button114);
            this.printerRenamePop.Controls.Add(this.button115);
            this.printerRenamePop.Controls.Add(this.button116);
            this.printerRenamePop.Cursor = System.Windows.Forms.Cursors.Default;
            this.printerRenamePop.Location = new System.Drawing.Point(305, 115);
            this.printerRenamePop.Margin = new System.Windows.Forms.Padding(0);
            this.printerRenamePop.Name = "printerRenamePop";
            this.printerRenamePop.Size = new System.Drawing.Size(414, 320);
            this.printerRenamePop.TabIndex = 31;
            this.printerRenamePop.Visible = false;
            // 
            // pictureBox61
            // (title image, as pictureBox7 in printPortChoosePop)
            this.pictureBox61.BackColor = System.Drawing.Color.White;
            this.pictureBox61.Image = global::Lanvero.POS.Properties.Resources.그룹_56383;
            this.pictureBox61.Location = new System.Drawing.Point(54, 26);
            this.pictureBox61.Name = "pictureBox61";
            this.pictureBox61.Size = new System.Drawing.Size(140, 33);
            this.pictureBox61.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox61.TabIndex = 23;
            this.pictureBox61.TabStop = false;
            // 
            // button113
            // 
            this.button113.BackColor = System.Drawing.Color.White;
            this.button113.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button113.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button113.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button113.Image = global::Lanvero.POS.Properties.Resources.그룹_5639;
            this.button113.Location = new System.Drawing.Point(337, 12);
            this.button113.Margin = new System.Windows.Forms.Padding(0);
            this.button113.Name = "button113";
            this.button113.Size = new System.Drawing.Size(64, 60);
            this.button113.TabIndex = 10;
            this.button113.UseVisualStyleBackColor = false;
            this.button113.Click += new System.EventHandler(this.button113_Click);
            // 
            // pictureBox57
            // 
            this.pictureBox57.BackColor = System.Drawing.Color.White;
            this.pictureBox57.Location = new System.Drawing.Point(10, 10);
            this.pictureBox57.Name = "pictureBox57";
            this.pictureBox57.Size = new System.Drawing.Size(394, 64);
            this.pictureBox57.TabIndex = 22;
            this.pictureBox57.TabStop = false;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.BackColor = System.Drawing.Color.White;
            this.label89.Location = new System.Drawing.Point(51, 100);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(185, 12);
            this.label89.TabIndex = 43;
            this.label89.Text = "변경할 프린터명을 입력해주세요.";
            // 
            // pictureBox58
            // 
            this.pictureBox58.BackColor = System.Drawing.Color.White;
            this.pictureBox58.Location = new System.Drawing.Point(10, 84);
            this.pictureBox58.Name = "pictureBox58";
            this.pictureBox58.Size = new System.Drawing.Size(394, 64);
            this.pictureBox58.TabIndex = 42;
            this.pictureBox58.TabStop = false;
            // 
            // printerRenameSet
            // 
            this.printerRenameSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.printerRenameSet.ForeColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.printerRenameSet.Location = new System.Drawing.Point(27, 181);
            this.printerRenameSet.Name = "printerRenameSet";
            this.printerRenameSet.Size = new System.Drawing.Size(370, 14);
            this.printerRenameSet.TabIndex = 45;
            this.printerRenameSet.Text = "최대 8자 입력 가능";
            this.printerRenameSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.printerRenameSet_MouseDown);
            // 
            // button114
            // 
            this.button114.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.button114.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button114.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button114.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button114.ForeColor = System.Drawing.Color.White;
            this.button114.Location = new System.Drawing.Point(206, 243);
            this.button114.Margin = new System.Windows.Forms.Padding(0);
            this.button114.Name = "button114";
            this.button114.Size = new System.Drawing.Size(197, 64);
            this.button114.TabIndex = 2;
            this.button114.Text = "저장";
            this.button114.UseVisualStyleBackColor = false;
            this.button114.Click += new System.EventHandler(this.button114_Click);
            // 
            // button115
            // 
            this.button115.BackColor = System.Drawing.Color.White;
            this.button115.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button115.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button115.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button115.Location = new System.Drawing.Point(10, 243);
            this.button115.Margin = new System.Windows.Forms.Padding(0);
            this.button115.Name = "button115";
            this.button115.Size = new System.Drawing.Size(197, 64);
            this.button115.TabIndex = 1;
            this.button115.Text = "취소";
            this.button115.UseVisualStyleBackColor = false;
            this.button115.Click += new System.EventHandler(this.button115_Click);
            // 
            // button116
            // 
            this.button116.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button116.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button116.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button116.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button116.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button116.Image = global::Lanvero.POS.Properties.Resources.사각형_2452;
            this.button116.Location = new System.Drawing.Point(5, 158);
            this.button116.Margin = new System.Windows.Forms.Padding(0);
            this.button116.Name = "button116";
            this.button116.Size = new System.Drawing.Size(401, 75);
            this.button116.TabIndex = 44;
            this.button116.UseVisualStyleBackColor = true;
            // 
            // searchPop
            // 23/24 게시글 검색: textBox5 is the search box; the result goes to SearchBoardList
            this.searchPop.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.searchPop.Controls.Add(this.label90);
            this.searchPop.Controls.Add(this.textBox5);
            this.searchPop.Controls.Add(this.button127);
            this.searchPop.Controls.Add(this.button128);
            this.searchPop.Controls.Add(this.button129);
            this.searchPop.Controls.Add(this.button130);
            this.searchPop.Controls.Add(this.pictureBox88);
            this.searchPop.Cursor = System.Windows.Forms.Cursors.Default;
            this.searchPop.Location = new System.Drawing.Point(305, 200);
            this.searchPop.Margin = new System.Windows.Forms.Padding(0);
            this.searchPop.Name = "searchPop";
            this.searchPop.Size = new System.Drawing.Size(414, 250);
            this.searchPop.TabIndex = 32;
            this.searchPop.Visible = false;
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.White;
            this.label90.Location = new System.Drawing.Point(25, 26);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(250, 33);
            this.label90.TabIndex = 46;
            this.label90.Text = "게시글 검색";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox5
            // 
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox5.ForeColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.textBox5.Location = new System.Drawing.Point(23, 110);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(370, 14);
            this.textBox5.TabIndex = 21;
            this.textBox5.Text = "검색어를 입력해주세요.";
            this.textBox5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox5_MouseDown);
            // 
            // button127
            // 
            this.button127.BackColor = System.Drawing.Color.White;
            this.button127.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button127.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button127.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button127.Image = global::Lanvero.POS.Properties.Resources.그룹_5639;
            this.button127.Location = new System.Drawing.Point(337, 12);
            this.button127.Margin = new System.Windows.Forms.Padding(0);
            this.button127.Name = "button127";
            this.button127.Size = new System.Drawing.Size(64, 60);
            this.button127.TabIndex = 10;
            this.button127.UseVisualStyleBackColor = false;
            this.button127.Click += new System.EventHandler(this.button127_Click);
            // button128 (검색), button129 (취소), button130 (input frame) and pictureBox88 (header)
            // are configured at the start of InitializeOrderPanels.
        }
    }
}
