namespace Lanvero.POS.Controls
{
    partial class PrinterAdd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel28 = new System.Windows.Forms.Panel();
            this.pictureBox213 = new System.Windows.Forms.PictureBox();
            this.pOriginPrint = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.button154 = new System.Windows.Forms.Button();
            this.button152 = new System.Windows.Forms.Button();
            this.lbFontSize = new System.Windows.Forms.Label();
            this.button151 = new System.Windows.Forms.Button();
            this.pictureBox223 = new System.Windows.Forms.PictureBox();
            this.cbxFontSize = new System.Windows.Forms.ComboBox();
            this.lbFontTitle = new System.Windows.Forms.Label();
            this.button150 = new System.Windows.Forms.Button();
            this.pictureBox222 = new System.Windows.Forms.PictureBox();
            this.cbxFontTitle = new System.Windows.Forms.ComboBox();
            this.label146 = new System.Windows.Forms.Label();
            this.button149 = new System.Windows.Forms.Button();
            this.pictureBox221 = new System.Windows.Forms.PictureBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label145 = new System.Windows.Forms.Label();
            this.button148 = new System.Windows.Forms.Button();
            this.pictureBox220 = new System.Windows.Forms.PictureBox();
            this.cbPrinters = new System.Windows.Forms.ComboBox();
            this.button147 = new System.Windows.Forms.Button();
            this.pPort = new System.Windows.Forms.Label();
            this.pictureBox219 = new System.Windows.Forms.PictureBox();
            this.button146 = new System.Windows.Forms.Button();
            this.pBoudRate = new System.Windows.Forms.Label();
            this.pictureBox218 = new System.Windows.Forms.PictureBox();
            this.button145 = new System.Windows.Forms.Button();
            this.pBill = new System.Windows.Forms.Label();
            this.pictureBox217 = new System.Windows.Forms.PictureBox();
            this.button144 = new System.Windows.Forms.Button();
            this.pChit = new System.Windows.Forms.Label();
            this.pictureBox216 = new System.Windows.Forms.PictureBox();
            this.button143 = new System.Windows.Forms.Button();
            this.pName = new System.Windows.Forms.Label();
            this.pictureBox215 = new System.Windows.Forms.PictureBox();
            this.pictureBox214 = new System.Windows.Forms.PictureBox();
            this.pictureBox212 = new System.Windows.Forms.PictureBox();
            this.pictureBox211 = new System.Windows.Forms.PictureBox();
            this.pictureBox210 = new System.Windows.Forms.PictureBox();
            this.pictureBox209 = new System.Windows.Forms.PictureBox();
            this.pictureBox208 = new System.Windows.Forms.PictureBox();
            this.pictureBox207 = new System.Windows.Forms.PictureBox();
            this.pictureBox206 = new System.Windows.Forms.PictureBox();
            this.pStoreInfoPrint = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panel28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox213)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pOriginPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox223)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox222)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox221)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox220)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox219)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox218)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox217)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox216)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox215)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox214)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox212)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox211)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox210)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox209)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox208)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox207)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox206)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pStoreInfoPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.White;
            this.panel28.Controls.Add(this.pictureBox213);
            this.panel28.Controls.Add(this.pOriginPrint);
            this.panel28.Controls.Add(this.pictureBox2);
            this.panel28.Controls.Add(this.button154);
            this.panel28.Controls.Add(this.button152);
            this.panel28.Controls.Add(this.lbFontSize);
            this.panel28.Controls.Add(this.button151);
            this.panel28.Controls.Add(this.pictureBox223);
            this.panel28.Controls.Add(this.cbxFontSize);
            this.panel28.Controls.Add(this.lbFontTitle);
            this.panel28.Controls.Add(this.button150);
            this.panel28.Controls.Add(this.pictureBox222);
            this.panel28.Controls.Add(this.cbxFontTitle);
            this.panel28.Controls.Add(this.label146);
            this.panel28.Controls.Add(this.button149);
            this.panel28.Controls.Add(this.pictureBox221);
            this.panel28.Controls.Add(this.comboBox2);
            this.panel28.Controls.Add(this.label145);
            this.panel28.Controls.Add(this.button148);
            this.panel28.Controls.Add(this.pictureBox220);
            this.panel28.Controls.Add(this.cbPrinters);
            this.panel28.Controls.Add(this.button147);
            this.panel28.Controls.Add(this.pPort);
            this.panel28.Controls.Add(this.pictureBox219);
            this.panel28.Controls.Add(this.button146);
            this.panel28.Controls.Add(this.pBoudRate);
            this.panel28.Controls.Add(this.pictureBox218);
            this.panel28.Controls.Add(this.button145);
            this.panel28.Controls.Add(this.pBill);
            this.panel28.Controls.Add(this.pictureBox217);
            this.panel28.Controls.Add(this.button144);
            this.panel28.Controls.Add(this.pChit);
            this.panel28.Controls.Add(this.pictureBox216);
            this.panel28.Controls.Add(this.button143);
            this.panel28.Controls.Add(this.pName);
            this.panel28.Controls.Add(this.pictureBox215);
            this.panel28.Controls.Add(this.pictureBox214);
            this.panel28.Controls.Add(this.pictureBox212);
            this.panel28.Controls.Add(this.pictureBox211);
            this.panel28.Controls.Add(this.pictureBox210);
            this.panel28.Controls.Add(this.pictureBox209);
            this.panel28.Controls.Add(this.pictureBox208);
            this.panel28.Controls.Add(this.pictureBox207);
            this.panel28.Controls.Add(this.pictureBox206);
            this.panel28.Controls.Add(this.pStoreInfoPrint);
            this.panel28.Controls.Add(this.pictureBox4);
            this.panel28.Location = new System.Drawing.Point(-1, 0);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(1024, 374);
            this.panel28.TabIndex = 13;
            // 
            // pictureBox213
            // 
            this.pictureBox213.Image = global::Lanvero.POS.Properties.Resources.그룹_57104;
            this.pictureBox213.Location = new System.Drawing.Point(516, 20);
            this.pictureBox213.Name = "pictureBox213";
            this.pictureBox213.Size = new System.Drawing.Size(221, 44);
            this.pictureBox213.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox213.TabIndex = 7;
            this.pictureBox213.TabStop = false;
            // 
            // pOriginPrint
            // 
            this.pOriginPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pOriginPrint.Image = global::Lanvero.POS.Properties.Resources.그룹_6236;
            this.pOriginPrint.Location = new System.Drawing.Point(850, 30);
            this.pOriginPrint.Name = "pOriginPrint";
            this.pOriginPrint.Size = new System.Drawing.Size(48, 24);
            this.pOriginPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pOriginPrint.TabIndex = 65;
            this.pOriginPrint.TabStop = false;
            this.pOriginPrint.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::Lanvero.POS.Properties.Resources.그룹_60201;
            this.pictureBox2.Location = new System.Drawing.Point(850, 30);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(48, 24);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 66;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // button154
            // 
            this.button154.Location = new System.Drawing.Point(788, 500);
            this.button154.Name = "button154";
            this.button154.Size = new System.Drawing.Size(168, 40);
            this.button154.TabIndex = 63;
            this.button154.Text = "button154";
            this.button154.UseVisualStyleBackColor = true;
            // 
            // button152
            // 
            this.button152.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(33)))), ((int)(((byte)(45)))));
            this.button152.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button152.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(33)))), ((int)(((byte)(45)))));
            this.button152.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button152.ForeColor = System.Drawing.Color.White;
            this.button152.Location = new System.Drawing.Point(232, 320);
            this.button152.Name = "button152";
            this.button152.Size = new System.Drawing.Size(168, 40);
            this.button152.TabIndex = 58;
            this.button152.Text = "테스트 출력";
            this.button152.UseVisualStyleBackColor = false;
            this.button152.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // lbFontSize
            // 
            this.lbFontSize.AutoSize = true;
            this.lbFontSize.BackColor = System.Drawing.Color.White;
            this.lbFontSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(34)))), ((int)(((byte)(45)))));
            this.lbFontSize.Location = new System.Drawing.Point(840, 90);
            this.lbFontSize.Name = "lbFontSize";
            this.lbFontSize.Size = new System.Drawing.Size(29, 12);
            this.lbFontSize.TabIndex = 57;
            this.lbFontSize.Text = "확대";
            this.lbFontSize.Click += new System.EventHandler(this.fontSizeDropDown_Click);
            // 
            // button151
            // 
            this.button151.BackColor = System.Drawing.Color.White;
            this.button151.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button151.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button151.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button151.Image = global::Lanvero.POS.Properties.Resources.Icon_left1;
            this.button151.Location = new System.Drawing.Point(926, 80);
            this.button151.Name = "button151";
            this.button151.Size = new System.Drawing.Size(40, 40);
            this.button151.TabIndex = 55;
            this.button151.UseVisualStyleBackColor = false;
            this.button151.Click += new System.EventHandler(this.fontSizeDropDown_Click);
            // 
            // pictureBox223
            // 
            this.pictureBox223.Image = global::Lanvero.POS.Properties.Resources.사각형_2645;
            this.pictureBox223.Location = new System.Drawing.Point(836, 80);
            this.pictureBox223.Name = "pictureBox223";
            this.pictureBox223.Size = new System.Drawing.Size(120, 40);
            this.pictureBox223.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox223.TabIndex = 56;
            this.pictureBox223.TabStop = false;
            this.pictureBox223.Click += new System.EventHandler(this.fontSizeDropDown_Click);
            // 
            // cbxFontSize
            // 
            this.cbxFontSize.DropDownHeight = 200;
            this.cbxFontSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxFontSize.FormattingEnabled = true;
            this.cbxFontSize.IntegralHeight = false;
            this.cbxFontSize.Location = new System.Drawing.Point(839, 89);
            this.cbxFontSize.Margin = new System.Windows.Forms.Padding(0);
            this.cbxFontSize.Name = "cbxFontSize";
            this.cbxFontSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbxFontSize.Size = new System.Drawing.Size(86, 20);
            this.cbxFontSize.TabIndex = 54;
            this.cbxFontSize.SelectionChangeCommitted += new System.EventHandler(this.cbxFontSize_SelectionChangeCommitted);
            // 
            // lbFontTitle
            // 
            this.lbFontTitle.AutoSize = true;
            this.lbFontTitle.BackColor = System.Drawing.Color.White;
            this.lbFontTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(34)))), ((int)(((byte)(45)))));
            this.lbFontTitle.Location = new System.Drawing.Point(700, 90);
            this.lbFontTitle.Name = "lbFontTitle";
            this.lbFontTitle.Size = new System.Drawing.Size(29, 12);
            this.lbFontTitle.TabIndex = 53;
            this.lbFontTitle.Text = "제목";
            this.lbFontTitle.Click += new System.EventHandler(this.fontTitleDropDown_Click);
            // 
            // button150
            // 
            this.button150.BackColor = System.Drawing.Color.White;
            this.button150.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button150.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button150.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button150.Image = global::Lanvero.POS.Properties.Resources.Icon_left1;
            this.button150.Location = new System.Drawing.Point(786, 79);
            this.button150.Name = "button150";
            this.button150.Size = new System.Drawing.Size(40, 40);
            this.button150.TabIndex = 51;
            this.button150.UseVisualStyleBackColor = false;
            this.button150.Click += new System.EventHandler(this.fontTitleDropDown_Click);
            // 
            // pictureBox222
            // 
            this.pictureBox222.Image = global::Lanvero.POS.Properties.Resources.사각형_2645;
            this.pictureBox222.Location = new System.Drawing.Point(696, 79);
            this.pictureBox222.Name = "pictureBox222";
            this.pictureBox222.Size = new System.Drawing.Size(120, 40);
            this.pictureBox222.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox222.TabIndex = 52;
            this.pictureBox222.TabStop = false;
            this.pictureBox222.Click += new System.EventHandler(this.fontTitleDropDown_Click);
            // 
            // cbxFontTitle
            // 
            this.cbxFontTitle.DropDownHeight = 200;
            this.cbxFontTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxFontTitle.FormattingEnabled = true;
            this.cbxFontTitle.IntegralHeight = false;
            this.cbxFontTitle.Location = new System.Drawing.Point(699, 89);
            this.cbxFontTitle.Margin = new System.Windows.Forms.Padding(0);
            this.cbxFontTitle.Name = "cbxFontTitle";
            this.cbxFontTitle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbxFontTitle.Size = new System.Drawing.Size(86, 20);
            this.cbxFontTitle.TabIndex = 50;
            this.cbxFontTitle.SelectionChangeCommitted += new System.EventHandler(this.cbxFontTitle_SelectionChangeCommitted);
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.BackColor = System.Drawing.Color.White;
            this.label146.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(34)))), ((int)(((byte)(45)))));
            this.label146.Location = new System.Drawing.Point(840, 140);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(29, 12);
            this.label146.TabIndex = 49;
            this.label146.Text = "전표";
            this.label146.Visible = false;
            this.label146.Click += new System.EventHandler(this.label146_Click_1);
            // 
            // button149
            // 
            this.button149.BackColor = System.Drawing.Color.White;
            this.button149.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button149.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button149.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button149.Image = global::Lanvero.POS.Properties.Resources.Icon_left1;
            this.button149.Location = new System.Drawing.Point(926, 132);
            this.button149.Name = "button149";
            this.button149.Size = new System.Drawing.Size(40, 40);
            this.button149.TabIndex = 47;
            this.button149.UseVisualStyleBackColor = false;
            this.button149.Visible = false;
            this.button149.Click += new System.EventHandler(this.label146_Click_1);
            // 
            // pictureBox221
            // 
            this.pictureBox221.Image = global::Lanvero.POS.Properties.Resources.사각형_2645;
            this.pictureBox221.Location = new System.Drawing.Point(836, 132);
            this.pictureBox221.Name = "pictureBox221";
            this.pictureBox221.Size = new System.Drawing.Size(120, 40);
            this.pictureBox221.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox221.TabIndex = 48;
            this.pictureBox221.TabStop = false;
            this.pictureBox221.Visible = false;
            this.pictureBox221.Click += new System.EventHandler(this.label146_Click_1);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownHeight = 200;
            this.comboBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.IntegralHeight = false;
            this.comboBox2.Location = new System.Drawing.Point(839, 141);
            this.comboBox2.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBox2.Size = new System.Drawing.Size(86, 20);
            this.comboBox2.TabIndex = 46;
            this.comboBox2.Visible = false;
            this.comboBox2.SelectionChangeCommitted += new System.EventHandler(this.comboBox2_SelectionChangeCommitted);
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.BackColor = System.Drawing.Color.White;
            this.label145.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(34)))), ((int)(((byte)(45)))));
            this.label145.Location = new System.Drawing.Point(700, 142);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(29, 12);
            this.label145.TabIndex = 45;
            this.label145.Text = "배달";
            this.label145.Visible = false;
            this.label145.Click += new System.EventHandler(this.label145_Click_1);
            // 
            // button148
            // 
            this.button148.BackColor = System.Drawing.Color.White;
            this.button148.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button148.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button148.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button148.Image = global::Lanvero.POS.Properties.Resources.Icon_left1;
            this.button148.Location = new System.Drawing.Point(786, 132);
            this.button148.Name = "button148";
            this.button148.Size = new System.Drawing.Size(40, 40);
            this.button148.TabIndex = 43;
            this.button148.UseVisualStyleBackColor = false;
            this.button148.Visible = false;
            this.button148.Click += new System.EventHandler(this.label145_Click_1);
            // 
            // pictureBox220
            // 
            this.pictureBox220.Image = global::Lanvero.POS.Properties.Resources.사각형_2645;
            this.pictureBox220.Location = new System.Drawing.Point(696, 132);
            this.pictureBox220.Name = "pictureBox220";
            this.pictureBox220.Size = new System.Drawing.Size(120, 40);
            this.pictureBox220.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox220.TabIndex = 44;
            this.pictureBox220.TabStop = false;
            this.pictureBox220.Visible = false;
            this.pictureBox220.Click += new System.EventHandler(this.label145_Click_1);
            // 
            // cbPrinters
            // 
            this.cbPrinters.DropDownHeight = 200;
            this.cbPrinters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPrinters.FormattingEnabled = true;
            this.cbPrinters.IntegralHeight = false;
            this.cbPrinters.Location = new System.Drawing.Point(698, 142);
            this.cbPrinters.Margin = new System.Windows.Forms.Padding(0);
            this.cbPrinters.Name = "cbPrinters";
            this.cbPrinters.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbPrinters.Size = new System.Drawing.Size(86, 20);
            this.cbPrinters.TabIndex = 42;
            this.cbPrinters.Visible = false;
            this.cbPrinters.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // button147
            // 
            this.button147.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button147.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button147.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button147.Location = new System.Drawing.Point(320, 260);
            this.button147.Margin = new System.Windows.Forms.Padding(0);
            this.button147.Name = "button147";
            this.button147.Size = new System.Drawing.Size(80, 40);
            this.button147.TabIndex = 23;
            this.button147.Text = "변경";
            this.button147.UseVisualStyleBackColor = true;
            this.button147.Click += new System.EventHandler(this.btPrinterPort_Click);
            // 
            // pPort
            // 
            this.pPort.AutoSize = true;
            this.pPort.Location = new System.Drawing.Point(162, 268);
            this.pPort.Name = "pPort";
            this.pPort.Size = new System.Drawing.Size(46, 12);
            this.pPort.TabIndex = 22;
            this.pPort.Text = "COM01";
            // 
            // pictureBox219
            // 
            this.pictureBox219.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox219.Location = new System.Drawing.Point(154, 260);
            this.pictureBox219.Name = "pictureBox219";
            this.pictureBox219.Size = new System.Drawing.Size(246, 40);
            this.pictureBox219.TabIndex = 21;
            this.pictureBox219.TabStop = false;
            // 
            // button146
            // 
            this.button146.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button146.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button146.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button146.Location = new System.Drawing.Point(320, 200);
            this.button146.Margin = new System.Windows.Forms.Padding(0);
            this.button146.Name = "button146";
            this.button146.Size = new System.Drawing.Size(80, 40);
            this.button146.TabIndex = 20;
            this.button146.Text = "변경";
            this.button146.UseVisualStyleBackColor = true;
            this.button146.Click += new System.EventHandler(this.btBaudRate_Click);
            // 
            // pBoudRate
            // 
            this.pBoudRate.AutoSize = true;
            this.pBoudRate.Location = new System.Drawing.Point(162, 208);
            this.pBoudRate.Name = "pBoudRate";
            this.pBoudRate.Size = new System.Drawing.Size(29, 12);
            this.pBoudRate.TabIndex = 19;
            this.pBoudRate.Text = "9600";
            // 
            // pictureBox218
            // 
            this.pictureBox218.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox218.Location = new System.Drawing.Point(154, 200);
            this.pictureBox218.Name = "pictureBox218";
            this.pictureBox218.Size = new System.Drawing.Size(246, 40);
            this.pictureBox218.TabIndex = 18;
            this.pictureBox218.TabStop = false;
            // 
            // button145
            // 
            this.button145.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button145.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button145.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button145.Location = new System.Drawing.Point(320, 140);
            this.button145.Margin = new System.Windows.Forms.Padding(0);
            this.button145.Name = "button145";
            this.button145.Size = new System.Drawing.Size(80, 40);
            this.button145.TabIndex = 17;
            this.button145.Text = "변경";
            this.button145.UseVisualStyleBackColor = true;
            this.button145.Click += new System.EventHandler(this.btBillSheet_Click);
            // 
            // pBill
            // 
            this.pBill.AutoSize = true;
            this.pBill.Location = new System.Drawing.Point(162, 148);
            this.pBill.Name = "pBill";
            this.pBill.Size = new System.Drawing.Size(23, 12);
            this.pBill.TabIndex = 16;
            this.pBill.Text = "2장";
            // 
            // pictureBox217
            // 
            this.pictureBox217.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox217.Location = new System.Drawing.Point(154, 140);
            this.pictureBox217.Name = "pictureBox217";
            this.pictureBox217.Size = new System.Drawing.Size(246, 40);
            this.pictureBox217.TabIndex = 15;
            this.pictureBox217.TabStop = false;
            // 
            // button144
            // 
            this.button144.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button144.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button144.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button144.Location = new System.Drawing.Point(320, 80);
            this.button144.Margin = new System.Windows.Forms.Padding(0);
            this.button144.Name = "button144";
            this.button144.Size = new System.Drawing.Size(80, 40);
            this.button144.TabIndex = 14;
            this.button144.Text = "변경";
            this.button144.UseVisualStyleBackColor = true;
            this.button144.Click += new System.EventHandler(this.btSlipPaper_Click);
            // 
            // pChit
            // 
            this.pChit.AutoSize = true;
            this.pChit.Location = new System.Drawing.Point(162, 88);
            this.pChit.Name = "pChit";
            this.pChit.Size = new System.Drawing.Size(23, 12);
            this.pChit.TabIndex = 13;
            this.pChit.Text = "0장";
            // 
            // pictureBox216
            // 
            this.pictureBox216.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox216.Location = new System.Drawing.Point(154, 80);
            this.pictureBox216.Name = "pictureBox216";
            this.pictureBox216.Size = new System.Drawing.Size(246, 40);
            this.pictureBox216.TabIndex = 12;
            this.pictureBox216.TabStop = false;
            // 
            // button143
            // 
            this.button143.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button143.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button143.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button143.Location = new System.Drawing.Point(320, 20);
            this.button143.Margin = new System.Windows.Forms.Padding(0);
            this.button143.Name = "button143";
            this.button143.Size = new System.Drawing.Size(80, 40);
            this.button143.TabIndex = 11;
            this.button143.Text = "변경";
            this.button143.UseVisualStyleBackColor = true;
            this.button143.Click += new System.EventHandler(this.button143_Click);
            // 
            // pName
            // 
            this.pName.AutoSize = true;
            this.pName.Location = new System.Drawing.Point(162, 28);
            this.pName.Name = "pName";
            this.pName.Size = new System.Drawing.Size(25, 12);
            this.pName.TabIndex = 10;
            this.pName.Text = "test";
            // 
            // pictureBox215
            // 
            this.pictureBox215.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox215.Location = new System.Drawing.Point(154, 20);
            this.pictureBox215.Name = "pictureBox215";
            this.pictureBox215.Size = new System.Drawing.Size(246, 40);
            this.pictureBox215.TabIndex = 9;
            this.pictureBox215.TabStop = false;
            // 
            // pictureBox214
            // 
            this.pictureBox214.Image = global::Lanvero.POS.Properties.Resources.그룹_57103;
            this.pictureBox214.Location = new System.Drawing.Point(516, 224);
            this.pictureBox214.Name = "pictureBox214";
            this.pictureBox214.Size = new System.Drawing.Size(233, 44);
            this.pictureBox214.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox214.TabIndex = 8;
            this.pictureBox214.TabStop = false;
            // 
            // pictureBox212
            // 
            this.pictureBox212.Image = global::Lanvero.POS.Properties.Resources.출력_글씨_크기;
            this.pictureBox212.Location = new System.Drawing.Point(516, 88);
            this.pictureBox212.Name = "pictureBox212";
            this.pictureBox212.Size = new System.Drawing.Size(89, 24);
            this.pictureBox212.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox212.TabIndex = 6;
            this.pictureBox212.TabStop = false;
            // 
            // pictureBox211
            // 
            this.pictureBox211.Image = global::Lanvero.POS.Properties.Resources.출력물_선택;
            this.pictureBox211.Location = new System.Drawing.Point(516, 140);
            this.pictureBox211.Name = "pictureBox211";
            this.pictureBox211.Size = new System.Drawing.Size(73, 24);
            this.pictureBox211.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox211.TabIndex = 5;
            this.pictureBox211.TabStop = false;
            this.pictureBox211.Visible = false;
            // 
            // pictureBox210
            // 
            this.pictureBox210.Image = global::Lanvero.POS.Properties.Resources.프린터_포트;
            this.pictureBox210.Location = new System.Drawing.Point(68, 268);
            this.pictureBox210.Name = "pictureBox210";
            this.pictureBox210.Size = new System.Drawing.Size(73, 24);
            this.pictureBox210.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox210.TabIndex = 4;
            this.pictureBox210.TabStop = false;
            // 
            // pictureBox209
            // 
            this.pictureBox209.Image = global::Lanvero.POS.Properties.Resources.전송속도;
            this.pictureBox209.Location = new System.Drawing.Point(68, 208);
            this.pictureBox209.Name = "pictureBox209";
            this.pictureBox209.Size = new System.Drawing.Size(56, 24);
            this.pictureBox209.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox209.TabIndex = 3;
            this.pictureBox209.TabStop = false;
            // 
            // pictureBox208
            // 
            this.pictureBox208.Image = global::Lanvero.POS.Properties.Resources.계산서;
            this.pictureBox208.Location = new System.Drawing.Point(68, 148);
            this.pictureBox208.Name = "pictureBox208";
            this.pictureBox208.Size = new System.Drawing.Size(43, 24);
            this.pictureBox208.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox208.TabIndex = 2;
            this.pictureBox208.TabStop = false;
            // 
            // pictureBox207
            // 
            this.pictureBox207.Image = global::Lanvero.POS.Properties.Resources.전표;
            this.pictureBox207.Location = new System.Drawing.Point(68, 88);
            this.pictureBox207.Name = "pictureBox207";
            this.pictureBox207.Size = new System.Drawing.Size(29, 24);
            this.pictureBox207.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox207.TabIndex = 1;
            this.pictureBox207.TabStop = false;
            // 
            // pictureBox206
            // 
            this.pictureBox206.Image = global::Lanvero.POS.Properties.Resources.프린터명;
            this.pictureBox206.Location = new System.Drawing.Point(68, 28);
            this.pictureBox206.Name = "pictureBox206";
            this.pictureBox206.Size = new System.Drawing.Size(56, 24);
            this.pictureBox206.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox206.TabIndex = 0;
            this.pictureBox206.TabStop = false;
            // 
            // pStoreInfoPrint
            // 
            this.pStoreInfoPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pStoreInfoPrint.Image = global::Lanvero.POS.Properties.Resources.그룹_6236;
            this.pStoreInfoPrint.Location = new System.Drawing.Point(850, 234);
            this.pStoreInfoPrint.Name = "pStoreInfoPrint";
            this.pStoreInfoPrint.Size = new System.Drawing.Size(48, 24);
            this.pStoreInfoPrint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pStoreInfoPrint.TabIndex = 67;
            this.pStoreInfoPrint.TabStop = false;
            this.pStoreInfoPrint.Visible = false;
            this.pStoreInfoPrint.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.Image = global::Lanvero.POS.Properties.Resources.그룹_60201;
            this.pictureBox4.Location = new System.Drawing.Point(850, 234);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(48, 24);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 68;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // 
            // PrinterAdd
            // 
            this.Controls.Add(this.panel28);
            this.Name = "PrinterAdd";
            this.Size = new System.Drawing.Size(1024, 374);
            this.Load += new System.EventHandler(this.PrinterAdd_Load);
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox213)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pOriginPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox223)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox222)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox221)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox220)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox219)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox218)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox217)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox216)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox215)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox214)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox212)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox211)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox210)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox209)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox208)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox207)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox206)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pStoreInfoPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button154;
        private System.Windows.Forms.Button button152;
        private System.Windows.Forms.Label lbFontSize;
        private System.Windows.Forms.Button button151;
        private System.Windows.Forms.PictureBox pictureBox223;
        private System.Windows.Forms.ComboBox cbxFontSize;
        private System.Windows.Forms.Label lbFontTitle;
        private System.Windows.Forms.Button button150;
        private System.Windows.Forms.PictureBox pictureBox222;
        private System.Windows.Forms.ComboBox cbxFontTitle;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Button button149;
        private System.Windows.Forms.PictureBox pictureBox221;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Button button148;
        private System.Windows.Forms.PictureBox pictureBox220;
        private System.Windows.Forms.ComboBox cbPrinters;
        private System.Windows.Forms.Button button147;
        private System.Windows.Forms.PictureBox pictureBox219;
        private System.Windows.Forms.Button button146;
        private System.Windows.Forms.PictureBox pictureBox218;
        private System.Windows.Forms.Button button145;
        private System.Windows.Forms.PictureBox pictureBox217;
        private System.Windows.Forms.Button button144;
        private System.Windows.Forms.PictureBox pictureBox216;
        private System.Windows.Forms.Button button143;
        private System.Windows.Forms.PictureBox pictureBox215;
        private System.Windows.Forms.PictureBox pictureBox214;
        private System.Windows.Forms.PictureBox pictureBox213;
        private System.Windows.Forms.PictureBox pictureBox212;
        private System.Windows.Forms.PictureBox pictureBox211;
        private System.Windows.Forms.PictureBox pictureBox210;
        private System.Windows.Forms.PictureBox pictureBox209;
        private System.Windows.Forms.PictureBox pictureBox208;
        private System.Windows.Forms.PictureBox pictureBox207;
        private System.Windows.Forms.PictureBox pictureBox206;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        public System.Windows.Forms.Panel panel28;
        public System.Windows.Forms.Label pPort;
        public System.Windows.Forms.Label pBoudRate;
        public System.Windows.Forms.Label pBill;
        public System.Windows.Forms.Label pChit;
        public System.Windows.Forms.Label pName;
        public System.Windows.Forms.PictureBox pOriginPrint;
        public System.Windows.Forms.PictureBox pStoreInfoPrint;
    }
}
