namespace Lanvero.POS.Controls
{
    partial class StoreDetails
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
            this.label83 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.button66 = new System.Windows.Forms.Button();
            this.button65 = new System.Windows.Forms.Button();
            this.label81 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.detailAddress = new System.Windows.Forms.Label();
            this.address = new System.Windows.Forms.Label();
            this.ownerPhoneNumber = new System.Windows.Forms.Label();
            this.ownerNumber = new System.Windows.Forms.Label();
            this.storeName = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.button153 = new System.Windows.Forms.Button();
            this.pictureBox79 = new System.Windows.Forms.PictureBox();
            this.pictureBox78 = new System.Windows.Forms.PictureBox();
            this.pictureBox77 = new System.Windows.Forms.PictureBox();
            this.pictureBox76 = new System.Windows.Forms.PictureBox();
            this.pictureBox75 = new System.Windows.Forms.PictureBox();
            this.pictureBox73 = new System.Windows.Forms.PictureBox();
            this.pictureBox71 = new System.Windows.Forms.PictureBox();
            this.pictureBox72 = new System.Windows.Forms.PictureBox();
            this.pictureBox70 = new System.Windows.Forms.PictureBox();
            this.pictureBox69 = new System.Windows.Forms.PictureBox();
            this.pictureBox62 = new System.Windows.Forms.PictureBox();
            this.pictureBox61 = new System.Windows.Forms.PictureBox();
            this.btTable = new System.Windows.Forms.Button();
            this.button63 = new System.Windows.Forms.Button();
            this.btReservation = new System.Windows.Forms.Button();
            this.button59 = new System.Windows.Forms.Button();
            this.btDeliveryVisit = new System.Windows.Forms.Button();
            this.button61 = new System.Windows.Forms.Button();
            this.btWrap = new System.Windows.Forms.Button();
            this.button57 = new System.Windows.Forms.Button();
            this.btDelivery = new System.Windows.Forms.Button();
            this.button55 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).BeginInit();
            this.SuspendLayout();
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(704, 269);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(79, 12);
            this.label83.TabIndex = 106;
            this.label83.Text = "4인 초과 제한";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(704, 209);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(33, 12);
            this.label82.TabIndex = 105;
            this.label82.Text = "2,000";
            // 
            // button66
            // 
            this.button66.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button66.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button66.Location = new System.Drawing.Point(855, 261);
            this.button66.Name = "button66";
            this.button66.Size = new System.Drawing.Size(80, 40);
            this.button66.TabIndex = 104;
            this.button66.Text = "변경";
            this.button66.UseVisualStyleBackColor = true;
            this.button66.Click += new System.EventHandler(this.button66_Click);
            // 
            // button65
            // 
            this.button65.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button65.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button65.Location = new System.Drawing.Point(855, 201);
            this.button65.Name = "button65";
            this.button65.Size = new System.Drawing.Size(80, 40);
            this.button65.TabIndex = 103;
            this.button65.Text = "변경";
            this.button65.UseVisualStyleBackColor = true;
            this.button65.Click += new System.EventHandler(this.button65_Click);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.Color.FromArgb(151, 153, 161);
            this.label81.Location = new System.Drawing.Point(865, 132);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(65, 12);
            this.label81.TabIndex = 98;
            this.label81.Text = "테이블오더";
            this.label81.Visible = false;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.ForeColor = System.Drawing.Color.FromArgb(151, 153, 161);
            this.label80.Location = new System.Drawing.Point(731, 132);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(53, 12);
            this.label80.TabIndex = 97;
            this.label80.Text = "배달예약";
            this.label80.Visible = false;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.ForeColor = System.Drawing.Color.FromArgb(151, 153, 161);
            this.label79.Location = new System.Drawing.Point(597, 132);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(53, 12);
            this.label79.TabIndex = 96;
            this.label79.Text = "방문예약";
            this.label79.Visible = false;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Enabled = false;
            this.label77.ForeColor = System.Drawing.Color.FromArgb(151, 153, 161);
            this.label77.Location = new System.Drawing.Point(597, 81);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(29, 12);
            this.label77.TabIndex = 94;
            this.label77.Text = "배달";
            // 
            // detailAddress
            // 
            this.detailAddress.AutoSize = true;
            this.detailAddress.Location = new System.Drawing.Point(147, 252);
            this.detailAddress.Name = "detailAddress";
            this.detailAddress.Size = new System.Drawing.Size(0, 12);
            this.detailAddress.TabIndex = 77;
            // 
            // address
            // 
            this.address.AutoSize = true;
            this.address.Location = new System.Drawing.Point(147, 210);
            this.address.Name = "address";
            this.address.Size = new System.Drawing.Size(0, 12);
            this.address.TabIndex = 73;
            // 
            // ownerPhoneNumber
            // 
            this.ownerPhoneNumber.AutoSize = true;
            this.ownerPhoneNumber.Location = new System.Drawing.Point(147, 168);
            this.ownerPhoneNumber.Name = "ownerPhoneNumber";
            this.ownerPhoneNumber.Size = new System.Drawing.Size(0, 12);
            this.ownerPhoneNumber.TabIndex = 71;
            // 
            // ownerNumber
            // 
            this.ownerNumber.AutoSize = true;
            this.ownerNumber.Location = new System.Drawing.Point(147, 126);
            this.ownerNumber.Name = "ownerNumber";
            this.ownerNumber.Size = new System.Drawing.Size(0, 12);
            this.ownerNumber.TabIndex = 69;
            // 
            // storeName
            // 
            this.storeName.AutoSize = true;
            this.storeName.Location = new System.Drawing.Point(147, 84);
            this.storeName.Name = "storeName";
            this.storeName.Size = new System.Drawing.Size(0, 12);
            this.storeName.TabIndex = 67;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Enabled = false;
            this.label78.ForeColor = System.Drawing.Color.FromArgb(151, 153, 161);
            this.label78.Location = new System.Drawing.Point(731, 81);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(29, 12);
            this.label78.TabIndex = 95;
            this.label78.Text = "포장";
            // 
            // button153
            // 
            this.button153.BackColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.button153.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button153.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.button153.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button153.ForeColor = System.Drawing.Color.White;
            this.button153.Location = new System.Drawing.Point(307, 295);
            this.button153.Name = "button153";
            this.button153.Size = new System.Drawing.Size(205, 40);
            this.button153.TabIndex = 108;
            this.button153.Text = "원산지 내용 수정";
            this.button153.UseVisualStyleBackColor = false;
            this.button153.Click += new System.EventHandler(this.btChangeOrigin_Click);
            // 
            // pictureBox79
            // 
            this.pictureBox79.Image = global::Lanvero.POS.Properties.Resources.변경사항_적용_시_반영되지_않는다면_재_로그인을_하시기_바랍니다_;
            this.pictureBox79.Location = new System.Drawing.Point(553, 315);
            this.pictureBox79.Name = "pictureBox79";
            this.pictureBox79.Size = new System.Drawing.Size(361, 20);
            this.pictureBox79.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox79.TabIndex = 107;
            this.pictureBox79.TabStop = false;
            // 
            // pictureBox78
            // 
            this.pictureBox78.Image = global::Lanvero.POS.Properties.Resources.사각형_2771;
            this.pictureBox78.Location = new System.Drawing.Point(689, 261);
            this.pictureBox78.Name = "pictureBox78";
            this.pictureBox78.Size = new System.Drawing.Size(246, 40);
            this.pictureBox78.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox78.TabIndex = 102;
            this.pictureBox78.TabStop = false;
            // 
            // pictureBox77
            // 
            this.pictureBox77.Image = global::Lanvero.POS.Properties.Resources.사각형_2771;
            this.pictureBox77.Location = new System.Drawing.Point(689, 201);
            this.pictureBox77.Name = "pictureBox77";
            this.pictureBox77.Size = new System.Drawing.Size(246, 40);
            this.pictureBox77.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox77.TabIndex = 101;
            this.pictureBox77.TabStop = false;
            // 
            // pictureBox76
            // 
            this.pictureBox76.Image = global::Lanvero.POS.Properties.Resources.방문예약_제한_인원;
            this.pictureBox76.Location = new System.Drawing.Point(555, 269);
            this.pictureBox76.Name = "pictureBox76";
            this.pictureBox76.Size = new System.Drawing.Size(117, 24);
            this.pictureBox76.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox76.TabIndex = 100;
            this.pictureBox76.TabStop = false;
            // 
            // pictureBox75
            // 
            this.pictureBox75.Image = global::Lanvero.POS.Properties.Resources.포장_할인율;
            this.pictureBox75.Location = new System.Drawing.Point(555, 209);
            this.pictureBox75.Name = "pictureBox75";
            this.pictureBox75.Size = new System.Drawing.Size(73, 24);
            this.pictureBox75.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox75.TabIndex = 99;
            this.pictureBox75.TabStop = false;
            // 
            // pictureBox73
            // 
            this.pictureBox73.Image = global::Lanvero.POS.Properties.Resources.상세주소;
            this.pictureBox73.Location = new System.Drawing.Point(45, 249);
            this.pictureBox73.Name = "pictureBox73";
            this.pictureBox73.Size = new System.Drawing.Size(56, 24);
            this.pictureBox73.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox73.TabIndex = 83;
            this.pictureBox73.TabStop = false;
            // 
            // pictureBox71
            // 
            this.pictureBox71.Image = global::Lanvero.POS.Properties.Resources.매장주소;
            this.pictureBox71.Location = new System.Drawing.Point(45, 207);
            this.pictureBox71.Name = "pictureBox71";
            this.pictureBox71.Size = new System.Drawing.Size(56, 24);
            this.pictureBox71.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox71.TabIndex = 81;
            this.pictureBox71.TabStop = false;
            // 
            // pictureBox72
            // 
            this.pictureBox72.Image = global::Lanvero.POS.Properties.Resources.전화번호;
            this.pictureBox72.Location = new System.Drawing.Point(45, 165);
            this.pictureBox72.Name = "pictureBox72";
            this.pictureBox72.Size = new System.Drawing.Size(56, 24);
            this.pictureBox72.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox72.TabIndex = 80;
            this.pictureBox72.TabStop = false;
            // 
            // pictureBox70
            // 
            this.pictureBox70.Image = global::Lanvero.POS.Properties.Resources.사업자_번호;
            this.pictureBox70.Location = new System.Drawing.Point(45, 123);
            this.pictureBox70.Name = "pictureBox70";
            this.pictureBox70.Size = new System.Drawing.Size(73, 24);
            this.pictureBox70.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox70.TabIndex = 79;
            this.pictureBox70.TabStop = false;
            // 
            // pictureBox69
            // 
            this.pictureBox69.Image = global::Lanvero.POS.Properties.Resources.가맹점_상호;
            this.pictureBox69.Location = new System.Drawing.Point(45, 81);
            this.pictureBox69.Name = "pictureBox69";
            this.pictureBox69.Size = new System.Drawing.Size(73, 24);
            this.pictureBox69.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox69.TabIndex = 78;
            this.pictureBox69.TabStop = false;
            // 
            // pictureBox62
            // 
            this.pictureBox62.Image = global::Lanvero.POS.Properties.Resources.주문종류;
            this.pictureBox62.Location = new System.Drawing.Point(555, 28);
            this.pictureBox62.Name = "pictureBox62";
            this.pictureBox62.Size = new System.Drawing.Size(77, 33);
            this.pictureBox62.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox62.TabIndex = 65;
            this.pictureBox62.TabStop = false;
            // 
            // pictureBox61
            // 
            this.pictureBox61.Image = global::Lanvero.POS.Properties.Resources.상세정보;
            this.pictureBox61.Location = new System.Drawing.Point(57, 28);
            this.pictureBox61.Name = "pictureBox61";
            this.pictureBox61.Size = new System.Drawing.Size(77, 33);
            this.pictureBox61.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox61.TabIndex = 64;
            this.pictureBox61.TabStop = false;
            // 
            // btTable
            // 
            this.btTable.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.btTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btTable.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btTable.Image = global::Lanvero.POS.Properties.Resources.Icon_check1;
            this.btTable.Location = new System.Drawing.Point(823, 129);
            this.btTable.Name = "btTable";
            this.btTable.Size = new System.Drawing.Size(32, 32);
            this.btTable.TabIndex = 93;
            this.btTable.UseVisualStyleBackColor = false;
            this.btTable.Visible = false;
            this.btTable.VisibleChanged += new System.EventHandler(this.btntable_VisibleChanged);
            this.btTable.Click += new System.EventHandler(this.button64_Click_1);
            // 
            // button63
            // 
            this.button63.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button63.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button63.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button63.Image = global::Lanvero.POS.Properties.Resources.그룹_5865;
            this.button63.Location = new System.Drawing.Point(823, 129);
            this.button63.Name = "button63";
            this.button63.Size = new System.Drawing.Size(32, 32);
            this.button63.TabIndex = 92;
            this.button63.UseVisualStyleBackColor = true;
            this.button63.Visible = false;
            this.button63.Click += new System.EventHandler(this.button63_Click_1);
            // 
            // btReservation
            // 
            this.btReservation.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.btReservation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReservation.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btReservation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReservation.Image = global::Lanvero.POS.Properties.Resources.Icon_check1;
            this.btReservation.Location = new System.Drawing.Point(689, 129);
            this.btReservation.Name = "btReservation";
            this.btReservation.Size = new System.Drawing.Size(32, 32);
            this.btReservation.TabIndex = 91;
            this.btReservation.UseVisualStyleBackColor = false;
            this.btReservation.Visible = false;
            this.btReservation.VisibleChanged += new System.EventHandler(this.btnreservation_VisibleChanged);
            this.btReservation.Click += new System.EventHandler(this.button60_Click_1);
            // 
            // button59
            // 
            this.button59.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button59.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button59.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button59.Image = global::Lanvero.POS.Properties.Resources.그룹_5865;
            this.button59.Location = new System.Drawing.Point(689, 129);
            this.button59.Name = "button59";
            this.button59.Size = new System.Drawing.Size(32, 32);
            this.button59.TabIndex = 90;
            this.button59.UseVisualStyleBackColor = true;
            this.button59.Visible = false;
            this.button59.Click += new System.EventHandler(this.button59_Click_1);
            // 
            // btDeliveryVisit
            // 
            this.btDeliveryVisit.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.btDeliveryVisit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDeliveryVisit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btDeliveryVisit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDeliveryVisit.Image = global::Lanvero.POS.Properties.Resources.Icon_check1;
            this.btDeliveryVisit.Location = new System.Drawing.Point(555, 129);
            this.btDeliveryVisit.Name = "btDeliveryVisit";
            this.btDeliveryVisit.Size = new System.Drawing.Size(32, 32);
            this.btDeliveryVisit.TabIndex = 89;
            this.btDeliveryVisit.UseVisualStyleBackColor = false;
            this.btDeliveryVisit.Visible = false;
            this.btDeliveryVisit.VisibleChanged += new System.EventHandler(this.deliveryvisit_VisibleChanged);
            this.btDeliveryVisit.Click += new System.EventHandler(this.button62_Click_1);
            // 
            // button61
            // 
            this.button61.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button61.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button61.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button61.Image = global::Lanvero.POS.Properties.Resources.그룹_5865;
            this.button61.Location = new System.Drawing.Point(555, 129);
            this.button61.Name = "button61";
            this.button61.Size = new System.Drawing.Size(32, 32);
            this.button61.TabIndex = 88;
            this.button61.UseVisualStyleBackColor = true;
            this.button61.Visible = false;
            this.button61.Click += new System.EventHandler(this.button61_Click_1);
            // 
            // btWrap
            // 
            this.btWrap.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.btWrap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btWrap.Enabled = false;
            this.btWrap.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btWrap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWrap.Image = global::Lanvero.POS.Properties.Resources.Icon_check1;
            this.btWrap.Location = new System.Drawing.Point(689, 77);
            this.btWrap.Name = "btWrap";
            this.btWrap.Size = new System.Drawing.Size(32, 32);
            this.btWrap.TabIndex = 87;
            this.btWrap.UseVisualStyleBackColor = false;
            this.btWrap.Visible = false;
            this.btWrap.VisibleChanged += new System.EventHandler(this.btnwrap_VisibleChanged);
            this.btWrap.Click += new System.EventHandler(this.button58_Click_1);
            // 
            // button57
            // 
            this.button57.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button57.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button57.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button57.Image = global::Lanvero.POS.Properties.Resources.그룹_5865;
            this.button57.Location = new System.Drawing.Point(689, 77);
            this.button57.Name = "button57";
            this.button57.Size = new System.Drawing.Size(32, 32);
            this.button57.TabIndex = 86;
            this.button57.UseVisualStyleBackColor = true;
            this.button57.Click += new System.EventHandler(this.button57_Click_1);
            // 
            // btDelivery
            // 
            this.btDelivery.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.btDelivery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDelivery.Enabled = false;
            this.btDelivery.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btDelivery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDelivery.Image = global::Lanvero.POS.Properties.Resources.Icon_check1;
            this.btDelivery.Location = new System.Drawing.Point(554, 76);
            this.btDelivery.Name = "btDelivery";
            this.btDelivery.Size = new System.Drawing.Size(32, 32);
            this.btDelivery.TabIndex = 85;
            this.btDelivery.UseVisualStyleBackColor = false;
            this.btDelivery.Visible = false;
            this.btDelivery.VisibleChanged += new System.EventHandler(this.btndelivery_VisibleChanged);
            this.btDelivery.Click += new System.EventHandler(this.button56_Click_1);
            // 
            // button55
            // 
            this.button55.BackColor = System.Drawing.Color.White;
            this.button55.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button55.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button55.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button55.Image = global::Lanvero.POS.Properties.Resources.그룹_5865;
            this.button55.Location = new System.Drawing.Point(555, 77);
            this.button55.Name = "button55";
            this.button55.Size = new System.Drawing.Size(32, 32);
            this.button55.TabIndex = 84;
            this.button55.UseVisualStyleBackColor = false;
            this.button55.Click += new System.EventHandler(this.button55_Click_1);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(142, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(370, 32);
            this.label1.TabIndex = 109;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(142, 245);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(370, 32);
            this.label2.TabIndex = 110;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(142, 203);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(370, 32);
            this.label3.TabIndex = 111;
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(142, 161);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(370, 32);
            this.label4.TabIndex = 112;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(142, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(370, 32);
            this.label5.TabIndex = 113;
            // 
            // StoreDetails
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.button153);
            this.Controls.Add(this.storeName);
            this.Controls.Add(this.pictureBox79);
            this.Controls.Add(this.label83);
            this.Controls.Add(this.label82);
            this.Controls.Add(this.button66);
            this.Controls.Add(this.button65);
            this.Controls.Add(this.pictureBox78);
            this.Controls.Add(this.pictureBox77);
            this.Controls.Add(this.pictureBox76);
            this.Controls.Add(this.pictureBox75);
            this.Controls.Add(this.label81);
            this.Controls.Add(this.label80);
            this.Controls.Add(this.label79);
            this.Controls.Add(this.label78);
            this.Controls.Add(this.pictureBox73);
            this.Controls.Add(this.pictureBox71);
            this.Controls.Add(this.pictureBox72);
            this.Controls.Add(this.pictureBox70);
            this.Controls.Add(this.pictureBox69);
            this.Controls.Add(this.detailAddress);
            this.Controls.Add(this.address);
            this.Controls.Add(this.ownerPhoneNumber);
            this.Controls.Add(this.ownerNumber);
            this.Controls.Add(this.pictureBox62);
            this.Controls.Add(this.pictureBox61);
            this.Controls.Add(this.label77);
            this.Controls.Add(this.btDelivery);
            this.Controls.Add(this.btReservation);
            this.Controls.Add(this.btWrap);
            this.Controls.Add(this.btTable);
            this.Controls.Add(this.btDeliveryVisit);
            this.Controls.Add(this.button55);
            this.Controls.Add(this.button57);
            this.Controls.Add(this.button59);
            this.Controls.Add(this.button61);
            this.Controls.Add(this.button63);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "StoreDetails";
            this.Size = new System.Drawing.Size(1024, 370);
            this.Load += new System.EventHandler(this.StoreDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox61)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox79;
        private System.Windows.Forms.Button button66;
        private System.Windows.Forms.Button button65;
        private System.Windows.Forms.PictureBox pictureBox78;
        private System.Windows.Forms.PictureBox pictureBox77;
        private System.Windows.Forms.PictureBox pictureBox76;
        private System.Windows.Forms.PictureBox pictureBox75;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.PictureBox pictureBox73;
        private System.Windows.Forms.PictureBox pictureBox71;
        private System.Windows.Forms.PictureBox pictureBox72;
        private System.Windows.Forms.PictureBox pictureBox70;
        private System.Windows.Forms.PictureBox pictureBox69;
        private System.Windows.Forms.PictureBox pictureBox62;
        private System.Windows.Forms.PictureBox pictureBox61;
        public System.Windows.Forms.Label storeName;
        public System.Windows.Forms.Label detailAddress;
        public System.Windows.Forms.Label address;
        public System.Windows.Forms.Label ownerPhoneNumber;
        public System.Windows.Forms.Label ownerNumber;
        private System.Windows.Forms.Label label78;
        public System.Windows.Forms.Label label83;
        public System.Windows.Forms.Label label82;
        public System.Windows.Forms.Button btDelivery;
        public System.Windows.Forms.Button btWrap;
        public System.Windows.Forms.Button btReservation;
        public System.Windows.Forms.Button btTable;
        public System.Windows.Forms.Button btDeliveryVisit;
        public System.Windows.Forms.Button button55;
        public System.Windows.Forms.Button button57;
        public System.Windows.Forms.Button button59;
        public System.Windows.Forms.Button button61;
        public System.Windows.Forms.Button button63;
        private System.Windows.Forms.Button button153;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
