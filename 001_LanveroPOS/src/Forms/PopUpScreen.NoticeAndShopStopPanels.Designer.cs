using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanvero.POS.Forms
{
    public partial class PopUpScreen : Form
    {
        private void InitializeNoticeAndShopStopPanels()
        {
            this.button151.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button151.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.button151.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button151.Location = new System.Drawing.Point(264, 0);
            this.button151.Name = "button151";
            this.button151.Size = new System.Drawing.Size(130, 64);
            this.button151.TabIndex = 2;
            this.button151.Text = "+";
            this.button151.UseVisualStyleBackColor = false;
            this.button151.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button151_MouseDown);
            this.button151.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button153_MouseUp);

            this.btPickupTime.BackColor = Color.White;
            this.btPickupTime.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btPickupTime.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btPickupTime.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btPickupTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPickupTime.Location = new System.Drawing.Point(129, 0);
            this.btPickupTime.Name = "btPickupTime";
            this.btPickupTime.Size = new System.Drawing.Size(136, 64);
            this.btPickupTime.TabIndex = 1;
            this.btPickupTime.Text = "15분";
            this.btPickupTime.UseVisualStyleBackColor = false;

            this.button153.BackColor = Color.White;
            this.button153.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button153.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.button153.FlatStyle = FlatStyle.Flat;
            this.button153.Location = new System.Drawing.Point(0, 0);
            this.button153.Name = "button153";
            this.button153.Size = new System.Drawing.Size(130, 64);
            this.button153.TabIndex = 0;
            this.button153.Text = "-";
            this.button153.UseVisualStyleBackColor = false;
            this.button153.MouseDown += new MouseEventHandler(this.button153_MouseDown);
            this.button153.MouseUp += new MouseEventHandler(this.button153_MouseUp);

            this.frequentPop.BackColor = Color.White;
            this.frequentPop.Controls.Add(this.button34);
            this.frequentPop.Controls.Add(this.lbFrequentDetail);
            this.frequentPop.Controls.Add(this.btnFrequentCheck);
            this.frequentPop.Controls.Add(this.btnFrequentTitle);
            this.frequentPop.Cursor = Cursors.Default;
            this.frequentPop.Location = new Point(300, 203);
            this.frequentPop.Margin = new Padding(0);
            this.frequentPop.Name = "frequentPop";
            this.frequentPop.Size = new Size(470, 300);
            this.frequentPop.TabIndex = 121;
            this.frequentPop.Visible = false;   

            this.button34.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.button34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button34.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button34.FlatAppearance.BorderSize = 0;
            this.button34.FlatAppearance.MouseDownBackColor = Color.White;
            this.button34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button34.Image = Properties.Resources.그룹_5639;
            this.button34.Location = new System.Drawing.Point(403, 2);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(64, 60);
            this.button34.TabIndex = 16;
            this.button34.UseVisualStyleBackColor = false;
            this.button34.Click += new System.EventHandler(this.button34_Click);

            this.lbFrequentDetail.Dock = DockStyle.Top;
            this.lbFrequentDetail.Location = new Point(0, 64);
            this.lbFrequentDetail.Name = "lbFrequentDetail";
            this.lbFrequentDetail.Padding = new Padding(15, 15, 0, 0);
            this.lbFrequentDetail.Size = new Size(470, 160);
            this.lbFrequentDetail.TabIndex = 15;
            this.lbFrequentDetail.Text = "단골캐시백을 중단할 경우, 음식을 주문해주신\r\n많은 단골 고객님이 떠나갈 수 있어요. 그럼에도\r\n단골캐시백 서비스를 중지하실 건가요?";

            this.btnFrequentCheck.BackColor = Color.FromArgb(255, 188, 47);
            this.btnFrequentCheck.Cursor = Cursors.Hand;
            this.btnFrequentCheck.FlatAppearance.BorderColor = Color.FromArgb(255, 188, 47);
            this.btnFrequentCheck.FlatStyle = FlatStyle.Flat;
            this.btnFrequentCheck.ForeColor = Color.White;
            this.btnFrequentCheck.Location = new Point(11, 225);
            this.btnFrequentCheck.Name = "btnFrequentCheck";
            this.btnFrequentCheck.Size = new Size(450, 64);
            this.btnFrequentCheck.TabIndex = 10;
            this.btnFrequentCheck.Text = "확인";
            this.btnFrequentCheck.UseVisualStyleBackColor = false;
            this.btnFrequentCheck.Click += new EventHandler(this.btnFrequentCheck_Click);

            this.btnFrequentTitle.BackColor = Color.FromArgb(234, 234, 236);
            this.btnFrequentTitle.Dock = DockStyle.Top;
            this.btnFrequentTitle.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            this.btnFrequentTitle.FlatAppearance.MouseDownBackColor = Color.FromArgb(234, 234, 236);
            this.btnFrequentTitle.FlatAppearance.MouseOverBackColor = Color.FromArgb(234, 234, 236);
            this.btnFrequentTitle.FlatStyle = FlatStyle.Flat;
            this.btnFrequentTitle.Location = new Point(0, 0);
            this.btnFrequentTitle.Margin = new Padding(0);
            this.btnFrequentTitle.Name = "btnFrequentTitle";
            this.btnFrequentTitle.Padding = new Padding(10, 0, 0, 0);
            this.btnFrequentTitle.Size = new Size(470, 64);
            this.btnFrequentTitle.TabIndex = 0;
            this.btnFrequentTitle.Text = "단골캐시백을 중지하실건가요?";
            this.btnFrequentTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.btnFrequentTitle.UseVisualStyleBackColor = false;      

            this.autoCancelPop.BackColor = Color.White;
            this.autoCancelPop.Controls.Add(this.label13);
            this.autoCancelPop.Controls.Add(this.label12);
            this.autoCancelPop.Controls.Add(this.label10);
            this.autoCancelPop.Controls.Add(this.btnAutoCancelClose);
            this.autoCancelPop.Controls.Add(this.lbAutoCancel);
            this.autoCancelPop.Controls.Add(this.btnAutoCancelClose_2);
            this.autoCancelPop.Controls.Add(this.btnAutoCancelRelase);
            this.autoCancelPop.Controls.Add(this.btnAutoCancelTop);
            this.autoCancelPop.Cursor = Cursors.Default;
            this.autoCancelPop.Location = new Point(298, 218);
            this.autoCancelPop.Margin = new Padding(0);
            this.autoCancelPop.Name = "autoCancelPop";
            this.autoCancelPop.Size = new Size(414, 280);
            this.autoCancelPop.TabIndex = 122;
            this.autoCancelPop.Visible = false;

            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label13.Location = new System.Drawing.Point(262, 114);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(146, 20);
            this.label13.TabIndex = 19;
            this.label13.Text = "버튼을 눌러주세요.";

            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(185, 114);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(82, 20);
            this.label12.TabIndex = 18;
            this.label12.Text = "\'해지하기\'";

            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label10.Location = new System.Drawing.Point(1, 114);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.label10.Size = new System.Drawing.Size(207, 24);
            this.label10.TabIndex = 17;
            this.label10.Text = "다시 주문을 받으시려면";

            this.btnAutoCancelClose.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.btnAutoCancelClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutoCancelClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAutoCancelClose.FlatAppearance.BorderSize = 0;
            this.btnAutoCancelClose.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnAutoCancelClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoCancelClose.Image = Properties.Resources.그룹_5639;
            this.btnAutoCancelClose.Location = new System.Drawing.Point(343, -1);
            this.btnAutoCancelClose.Name = "btnAutoCancelClose";
            this.btnAutoCancelClose.Size = new System.Drawing.Size(64, 60);
            this.btnAutoCancelClose.TabIndex = 16;
            this.btnAutoCancelClose.UseVisualStyleBackColor = false;
            this.btnAutoCancelClose.Click += new System.EventHandler(this.button134_Click);

            this.lbAutoCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lbAutoCancel.Location = new System.Drawing.Point(0, 72);
            this.lbAutoCancel.Margin = new System.Windows.Forms.Padding(0);
            this.lbAutoCancel.Name = "lbAutoCancel";
            this.lbAutoCancel.Padding = new System.Windows.Forms.Padding(15, 15, 0, 0);
            this.lbAutoCancel.Size = new System.Drawing.Size(412, 37);
            this.lbAutoCancel.TabIndex = 15;
            this.lbAutoCancel.Text = "주문 자동취소로 매장이 일시정지 되었습니다.\r\n다시 주문을 받으시려면 \"해지하기\" 버튼을 눌러주세요.";
            
            this.btnAutoCancelClose_2.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.btnAutoCancelClose_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutoCancelClose_2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAutoCancelClose_2.FlatAppearance.BorderSize = 0;
            this.btnAutoCancelClose_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoCancelClose_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.btnAutoCancelClose_2.ForeColor = Color.FromArgb(160, 159, 165);
            this.btnAutoCancelClose_2.Location = new System.Drawing.Point(9, 207);
            this.btnAutoCancelClose_2.Name = "btnAutoCancelClose_2";
            this.btnAutoCancelClose_2.Size = new System.Drawing.Size(197, 64);
            this.btnAutoCancelClose_2.TabIndex = 10;
            this.btnAutoCancelClose_2.Text = "취소";
            this.btnAutoCancelClose_2.UseVisualStyleBackColor = false;
            this.btnAutoCancelClose_2.Click += new System.EventHandler(this.button134_Click);

            this.btnAutoCancelRelase.BackColor = System.Drawing.Color.White;
            this.btnAutoCancelRelase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAutoCancelRelase.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAutoCancelRelase.FlatAppearance.BorderSize = 0;
            this.btnAutoCancelRelase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoCancelRelase.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.btnAutoCancelRelase.ForeColor = System.Drawing.Color.Black;
            this.btnAutoCancelRelase.Location = new System.Drawing.Point(211, 207);
            this.btnAutoCancelRelase.Name = "btnAutoCancelRelase";
            this.btnAutoCancelRelase.Size = new System.Drawing.Size(197, 64);
            this.btnAutoCancelRelase.TabIndex = 10;
            this.btnAutoCancelRelase.Text = "해지하기";
            this.btnAutoCancelRelase.UseVisualStyleBackColor = false;
            this.btnAutoCancelRelase.Click += new System.EventHandler(this.btnAutoCancelRelase_Click);

            this.btnAutoCancelTop.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.btnAutoCancelTop.Dock = DockStyle.Top;
            this.btnAutoCancelTop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.btnAutoCancelTop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.btnAutoCancelTop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.btnAutoCancelTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAutoCancelTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.btnAutoCancelTop.Location = new System.Drawing.Point(0, 0);
            this.btnAutoCancelTop.Margin = new System.Windows.Forms.Padding(0);
            this.btnAutoCancelTop.Name = "btnAutoCancelTop";
            this.btnAutoCancelTop.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAutoCancelTop.Size = new System.Drawing.Size(414, 64);
            this.btnAutoCancelTop.TabIndex = 0;
            this.btnAutoCancelTop.Text = "매장이 일시정지 되었습니다";
            this.btnAutoCancelTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAutoCancelTop.UseVisualStyleBackColor = false;

            //cs manager
            this.pnCSManager.BackColor = Color.White;
            this.pnCSManager.BorderStyle = BorderStyle.FixedSingle;
            this.pnCSManager.Controls.Add(btnLogFolderOpen);
            this.pnCSManager.Controls.Add(this.button134);
            this.pnCSManager.Controls.Add(this.btnCSExport);
            this.pnCSManager.Controls.Add(tbMemberId);
            this.pnCSManager.Controls.Add(tbOrderNumber);
            this.pnCSManager.Controls.Add(tbProblem);
            this.pnCSManager.Controls.Add(label17);
            this.pnCSManager.Controls.Add(label16);
            this.pnCSManager.Controls.Add(label18);
            this.pnCSManager.Controls.Add(label15);
            this.pnCSManager.Controls.Add(lb);


            this.pnCSManager.Location = new System.Drawing.Point(198, 162);
            this.pnCSManager.Name = "pnCSManager";
            this.pnCSManager.Size = new System.Drawing.Size(661, 449);
            this.pnCSManager.TabIndex = 123;
            this.pnCSManager.Visible = false;

            this.btnLogFolderOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogFolderOpen.Font = new System.Drawing.Font("굴림", 14.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (129)));
            this.btnLogFolderOpen.Location = new System.Drawing.Point(136, 381);
            this.btnLogFolderOpen.Name = "btnLogFolderOpen";
            this.btnLogFolderOpen.Size = new System.Drawing.Size(179, 36);
            this.btnLogFolderOpen.TabIndex = 2;
            this.btnLogFolderOpen.TabStop = false;
            this.btnLogFolderOpen.Text = "로그 폴더 열기";
            this.btnLogFolderOpen.UseVisualStyleBackColor = true;
            this.btnLogFolderOpen.Click += new System.EventHandler(this.btnLogFolderOpen_Click);

            this.button134.FlatAppearance.BorderSize = 0;
            this.button134.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button134.Font = new System.Drawing.Font("굴림", 20.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (129)));
            this.button134.Location = new System.Drawing.Point(604, 9);
            this.button134.Name = "button134";
            this.button134.Size = new System.Drawing.Size(50, 36);
            this.button134.TabIndex = 2;
            this.button134.TabStop = false;
            this.button134.Text = "X";
            this.button134.UseVisualStyleBackColor = true;
            this.button134.Click += new System.EventHandler(this.button134_Click_1);

            this.btnCSExport.FlatAppearance.BorderSize = 3;
            this.btnCSExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCSExport.Font = new System.Drawing.Font("굴림", 14.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (129)));
            this.btnCSExport.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnCSExport.Location = new System.Drawing.Point(356, 381);
            this.btnCSExport.Name = "btnCSExport";
            this.btnCSExport.Size = new System.Drawing.Size(179, 36);
            this.btnCSExport.TabIndex = 2;
            this.btnCSExport.TabStop = false;
            this.btnCSExport.Text = "파일 추출";
            this.btnCSExport.UseVisualStyleBackColor = true;
            this.btnCSExport.Click += new System.EventHandler(this.btnCSExport_Click);

            this.tbMemberId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbMemberId.DetectUrls = false;
            this.tbMemberId.Location = new System.Drawing.Point(179, 118);
            this.tbMemberId.Multiline = false;
            this.tbMemberId.Name = "tbMemberId";
            this.tbMemberId.Size = new System.Drawing.Size(453, 39);
            this.tbMemberId.TabIndex = 1;
            this.tbMemberId.TabStop = false;
            this.tbMemberId.Text = "";

            this.tbOrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOrderNumber.DetectUrls = false;
            this.tbOrderNumber.Location = new System.Drawing.Point(179, 68);
            this.tbOrderNumber.Multiline = false;
            this.tbOrderNumber.Name = "tbOrderNumber";
            this.tbOrderNumber.Size = new System.Drawing.Size(453, 39);
            this.tbOrderNumber.TabIndex = 1;
            this.tbOrderNumber.TabStop = false;
            this.tbOrderNumber.Text = "";

            this.tbProblem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbProblem.DetectUrls = false;
            this.tbProblem.Location = new System.Drawing.Point(179, 164);
            this.tbProblem.Name = "tbProblem";
            this.tbProblem.Size = new System.Drawing.Size(453, 154);
            this.tbProblem.TabIndex = 1;
            this.tbProblem.TabStop = false;
            this.tbProblem.Text = "";

            this.label17.Font = new System.Drawing.Font("굴림", 20.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (129)));
            this.label17.Location = new System.Drawing.Point(7, 118);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(166, 39);
            this.label17.TabIndex = 0;
            this.label17.Text = "회원 번호";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;

            this.label16.Font = new System.Drawing.Font("굴림", 20.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (129)));
            this.label16.Location = new System.Drawing.Point(7, 68);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(166, 39);
            this.label16.TabIndex = 0;
            this.label16.Text = "주문 번호";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;

            this.label18.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point ,((byte) (129)));
            this.label18.ForeColor = SystemColors.ControlDark;
            this.label18.Location = new System.Drawing.Point(3, 320);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(653, 26);
            this.label18.TabIndex = 0;
            this.label18.Text = "※ 내용은 필수 입력 사항이 아닙니다";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;

            this.label15.Font = new System.Drawing.Font("굴림", 20.25F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (129)));
            this.label15.Location = new System.Drawing.Point(7, 164);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(166, 39);
            this.label15.TabIndex = 0;
            this.label15.Text = "문제 상세";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;

            this.lb.Font = new System.Drawing.Font("굴림", 24F, ((System.Drawing.FontStyle) ((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte) (129)));
            this.lb.Location = new System.Drawing.Point(3, 15);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(653, 39);
            this.lb.TabIndex = 0;
            this.lb.Text = "CS Manager";
            this.lb.TextAlign = ContentAlignment.MiddleCenter;

            this.pnSerchWaitPanel.BackColor = System.Drawing.Color.White;
            this.pnSerchWaitPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnSerchWaitPanel.Controls.Add(this.pictureBox3);
            this.pnSerchWaitPanel.Controls.Add(this.lbSearchWaitText);
            this.pnSerchWaitPanel.Controls.Add(this.lbSearchWaitLabel);
            this.pnSerchWaitPanel.Location = new System.Drawing.Point(307, 252);
            this.pnSerchWaitPanel.Name = "pnSerchWaitPanel";
            this.pnSerchWaitPanel.Size = new System.Drawing.Size(414, 216);
            this.pnSerchWaitPanel.TabIndex = 124;

            this.pictureBox3.Image = Properties.Resources.spinner;
            this.pictureBox3.Location = new System.Drawing.Point(190, 146);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;

            this.lbSearchWaitText.BackColor = System.Drawing.Color.White;
            this.lbSearchWaitText.Dock = DockStyle.Top;
            lbSearchWaitText.FlatStyle = FlatStyle.Flat;
            this.lbSearchWaitText.Location = new System.Drawing.Point(0, 66);
            this.lbSearchWaitText.Name = "lbSearchWaitText";
            this.lbSearchWaitText.Size = new System.Drawing.Size(412, 80);
            this.lbSearchWaitText.TabIndex = 0;
            this.lbSearchWaitText.Text = "주문 정보를 불러오는 중입니다.";
            this.lbSearchWaitText.TextAlign = ContentAlignment.MiddleCenter;

            this.lbSearchWaitLabel.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.lbSearchWaitLabel.Dock = DockStyle.Top;
            lbSearchWaitLabel.FlatStyle = FlatStyle.Flat;
            this.lbSearchWaitLabel.Location = new System.Drawing.Point(0, 0);
            this.lbSearchWaitLabel.Name = "lbSearchWaitLabel";
            this.lbSearchWaitLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lbSearchWaitLabel.Size = new System.Drawing.Size(412, 66);
            this.lbSearchWaitLabel.TabIndex = 0;
            this.lbSearchWaitLabel.Text = "주문 정보 조회";
            this.lbSearchWaitLabel.TextAlign = ContentAlignment.MiddleLeft;

            this.pnServerWait.BackColor = System.Drawing.Color.Transparent;
            this.pnServerWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnServerWait.Controls.Add(this.lbServerWait);
            this.pnServerWait.Location = new System.Drawing.Point(307, 220);
            this.pnServerWait.Name = "pnServerWait";
            this.pnServerWait.Size = new System.Drawing.Size(414, 283);
            this.pnServerWait.TabIndex = 125;

            this.lbServerWait.BackColor = System.Drawing.Color.White;
            this.lbServerWait.Dock = DockStyle.Fill;
            lbServerWait.FlatStyle = FlatStyle.Flat;
            this.lbServerWait.Location = new System.Drawing.Point(0, 0);
            this.lbServerWait.Name = "lbServerWait";
            this.lbServerWait.Size = new System.Drawing.Size(412, 281);
            this.lbServerWait.TabIndex = 0;
            this.lbServerWait.Text = "대기 멘트";
            this.lbServerWait.TextAlign = ContentAlignment.MiddleCenter;

            this.pnCheckPopup.BackColor = System.Drawing.Color.White;
            this.pnCheckPopup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnCheckPopup.Controls.Add(lbCheckText);
            this.pnCheckPopup.Controls.Add(panel10);
            this.pnCheckPopup.Controls.Add(lbCheckTitle);
            this.pnCheckPopup.Location = new System.Drawing.Point(305, 243);
            this.pnCheckPopup.Name = "pnCheckPopup";
            this.pnCheckPopup.Size = new System.Drawing.Size(410, 244);
            this.pnCheckPopup.TabIndex = 126;
            this.pnCheckPopup.Visible = false;

            this.lbCheckText.BackColor = System.Drawing.Color.White;
            this.lbCheckText.Dock = DockStyle.Fill;
            lbCheckText.FlatStyle = FlatStyle.Flat;
            this.lbCheckText.Location = new System.Drawing.Point(0, 55);
            this.lbCheckText.Name = "lbCheckText";
            this.lbCheckText.Size = new System.Drawing.Size(408, 119);
            this.lbCheckText.TabIndex = 0;
            this.lbCheckText.Text = "Check Text";
            this.lbCheckText.TextAlign = ContentAlignment.MiddleCenter;

            this.panel10.Controls.Add(this.btnCheckOK);
            this.panel10.Controls.Add(this.btnCheckCancel);
            this.panel10.Dock = DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(0, 174);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(4);
            this.panel10.Size = new System.Drawing.Size(408, 68);
            this.panel10.TabIndex = 1;

            this.btnCheckOK.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.btnCheckOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCheckOK.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 200, 55);
            this.btnCheckOK.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 200, 55);
            this.btnCheckOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckOK.Location = new System.Drawing.Point(208, 4);
            this.btnCheckOK.Name = "btnCheckOK";
            this.btnCheckOK.Size = new System.Drawing.Size(196, 60);
            this.btnCheckOK.TabIndex = 0;
            this.btnCheckOK.TabStop = false;
            this.btnCheckOK.Tag = "1";
            this.btnCheckOK.Text = "확인";
            this.btnCheckOK.UseVisualStyleBackColor = false;
            this.btnCheckOK.Click += new EventHandler(this.btnCheck_Click);

            this.btnCheckCancel.BackColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.btnCheckCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCheckCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCheckCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCheckCancel.FlatAppearance.MouseDownBackColor = Color.FromArgb(35, 38, 50);
            this.btnCheckCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(35, 38, 50);
            this.btnCheckCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheckCancel.ForeColor = System.Drawing.SystemColors.Control;
            this.btnCheckCancel.Location = new System.Drawing.Point(4, 4);
            this.btnCheckCancel.Name = "btnCheckCancel";
            this.btnCheckCancel.Size = new System.Drawing.Size(204, 60);
            this.btnCheckCancel.TabIndex = 1;
            this.btnCheckCancel.TabStop = false;
            this.btnCheckCancel.Tag = "0";
            this.btnCheckCancel.Text = "취소";
            this.btnCheckCancel.UseVisualStyleBackColor = false;
            this.btnCheckCancel.Click += new EventHandler(this.btnCheck_Click);

            this.lbCheckTitle.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.lbCheckTitle.Dock = DockStyle.Top;
            lbCheckTitle.FlatStyle = FlatStyle.Flat;
            this.lbCheckTitle.Location = new System.Drawing.Point(0, 0);
            this.lbCheckTitle.Name = "lbCheckTitle";
            this.lbCheckTitle.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lbCheckTitle.Size = new System.Drawing.Size(408, 55);
            this.lbCheckTitle.TabIndex = 0;
            this.lbCheckTitle.Text = "Title";
            this.lbCheckTitle.TextAlign = ContentAlignment.MiddleLeft;

            this.pnShopStop.BackColor = Color.White;
            this.pnShopStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnShopStop.Controls.Add(this.tblShopStopTime);
            this.pnShopStop.Controls.Add(this.lbShopStop);
            this.pnShopStop.Controls.Add(this.lbShopStart);
            this.pnShopStop.Controls.Add(this.btnStopClose);
            this.pnShopStop.Controls.Add(this.panel17);
            this.pnShopStop.Controls.Add(this.lbStopTitle);
            this.pnShopStop.Controls.Add(this.btnStopSet);
            this.pnShopStop.Controls.Add(this.btnStopCancel);
            this.pnShopStop.Cursor = Cursors.Default;
            this.pnShopStop.Location = new Point(205, 39);
            this.pnShopStop.Margin = new Padding(0);
            this.pnShopStop.Name = "pnShopStop";
            this.pnShopStop.Size = new Size(600, 700);
            this.pnShopStop.TabIndex = 28;
            this.pnShopStop.Visible = false;

            this.tblShopStopTime.ColumnCount = 7;
            this.tblShopStopTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblShopStopTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblShopStopTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblShopStopTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblShopStopTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblShopStopTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tblShopStopTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));

            this.tblShopStopTime.Controls.Add(lbStopTime0, 6, 0);
            this.tblShopStopTime.Controls.Add(lbStopTime1440, 5, 0);
            this.tblShopStopTime.Controls.Add(lbStopTime360, 4, 0);
            this.tblShopStopTime.Controls.Add(lbStopTime180, 3, 0);
            this.tblShopStopTime.Controls.Add(lbStopTime60, 2, 0);
            this.tblShopStopTime.Controls.Add(lbStopTime30, 1, 0);
            this.tblShopStopTime.Controls.Add(lbStopTime10, 0, 0);

            this.tblShopStopTime.Location = new Point(12, 130);
            this.tblShopStopTime.Name = "tblShopStopTime";
            this.tblShopStopTime.RowCount = 1;
            this.tblShopStopTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblShopStopTime.Size = new Size(578, 71);
            this.tblShopStopTime.TabIndex = 26;
            this.tblShopStopTime.Visible = false;

            this.lbStopTime0.BorderStyle = BorderStyle.FixedSingle;
            this.lbStopTime0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStopTime0.Location = new Point(492, 0);
            this.lbStopTime0.Margin = new Padding(0);
            this.lbStopTime0.Name = "lbStopTime0";
            this.lbStopTime0.Size = new Size(86, 71);
            this.lbStopTime0.TabIndex = 32;
            this.lbStopTime0.Tag = "6";
            this.lbStopTime0.Text = "무기한";
            this.lbStopTime0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStopTime0.Click += new EventHandler(this.ShopStopTime_Click);

            this.lbStopTime1440.BorderStyle = BorderStyle.FixedSingle;
            this.lbStopTime1440.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStopTime1440.Location = new Point(410, 0);
            this.lbStopTime1440.Margin = new Padding(0);
            this.lbStopTime1440.Name = "lbStopTime1440";
            this.lbStopTime1440.Size = new Size(82, 71);
            this.lbStopTime1440.TabIndex = 31;
            this.lbStopTime1440.Tag = "5";
            this.lbStopTime1440.Text = "1일";
            this.lbStopTime1440.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStopTime1440.Click += new EventHandler(this.ShopStopTime_Click);

            this.lbStopTime360.BorderStyle = BorderStyle.FixedSingle;
            this.lbStopTime360.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStopTime360.Location = new Point(328, 0);
            this.lbStopTime360.Margin = new Padding(0);
            this.lbStopTime360.Name = "lbStopTime360";
            this.lbStopTime360.Size = new Size(82, 71);
            this.lbStopTime360.TabIndex = 30;
            this.lbStopTime360.Tag = "4";
            this.lbStopTime360.Text = "6시간";
            this.lbStopTime360.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStopTime360.Click += new EventHandler(this.ShopStopTime_Click);

            this.lbStopTime180.BorderStyle = BorderStyle.FixedSingle;
            this.lbStopTime180.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStopTime180.Location = new Point(246, 0);
            this.lbStopTime180.Margin = new Padding(0);
            this.lbStopTime180.Name = "lbStopTime180";
            this.lbStopTime180.Size = new Size(82, 71);
            this.lbStopTime180.TabIndex = 29;
            this.lbStopTime180.Tag = "3";
            this.lbStopTime180.Text = "3시간";
            this.lbStopTime180.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStopTime180.Click += new EventHandler(this.ShopStopTime_Click);

            this.lbStopTime60.BorderStyle = BorderStyle.FixedSingle;
            this.lbStopTime60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStopTime60.Location = new Point(164, 0);
            this.lbStopTime60.Margin = new Padding(0);
            this.lbStopTime60.Name = "lbStopTime60";
            this.lbStopTime60.Size = new Size(82, 71);
            this.lbStopTime60.TabIndex = 28;
            this.lbStopTime60.Tag = "2";
            this.lbStopTime60.Text = "60분";
            this.lbStopTime60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStopTime60.Click += new EventHandler(this.ShopStopTime_Click);

            this.lbStopTime30.BorderStyle = BorderStyle.FixedSingle;
            this.lbStopTime30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStopTime30.Location = new Point(82, 0);
            this.lbStopTime30.Margin = new Padding(0);
            this.lbStopTime30.Name = "lbStopTime30";
            this.lbStopTime30.Size = new Size(82, 71);
            this.lbStopTime30.TabIndex = 27;
            this.lbStopTime30.Tag = "1";
            this.lbStopTime30.Text = "30분";
            this.lbStopTime30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStopTime30.Click += new EventHandler(this.ShopStopTime_Click);

            this.lbStopTime10.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.lbStopTime10.BorderStyle = BorderStyle.FixedSingle;
            this.lbStopTime10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbStopTime10.ForeColor = System.Drawing.Color.White;
            this.lbStopTime10.Location = new Point(0, 0);
            this.lbStopTime10.Margin = new Padding(0);
            this.lbStopTime10.Name = "lbStopTime10";
            this.lbStopTime10.Size = new Size(82, 71);
            this.lbStopTime10.TabIndex = 26;
            this.lbStopTime10.Tag = "0";
            this.lbStopTime10.Text = "10분";
            this.lbStopTime10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbStopTime10.Click += new EventHandler(this.ShopStopTime_Click);

            this.lbShopStop.Image = Properties.Resources.사각형_2597;
            this.lbShopStop.ImageAlign = ContentAlignment.MiddleLeft;
            this.lbShopStop.Location = new Point(159, 85);
            this.lbShopStop.Name = "lbShopStop";
            this.lbShopStop.Size = new Size(140, 33);
            this.lbShopStop.TabIndex = 25;
            this.lbShopStop.Text = "    일시정지";
            this.lbShopStop.TextAlign = ContentAlignment.MiddleCenter;
            this.lbShopStop.Click += new EventHandler(this.lbShopStop_Click);

            this.lbShopStart.Image = Properties.Resources.그룹_6487;
            this.lbShopStart.ImageAlign = ContentAlignment.MiddleLeft;
            this.lbShopStart.Location = new Point(16, 84);
            this.lbShopStart.Name = "lbShopStart";
            this.lbShopStart.Size = new Size(140, 33);
            this.lbShopStart.TabIndex = 25;
            this.lbShopStart.Text = "    영업재개";
            this.lbShopStart.TextAlign = ContentAlignment.MiddleCenter;
            this.lbShopStart.Click += new EventHandler(this.lbShopStart_Click); this.btnStopClose.BackColor = Color.FromArgb(234, 234, 236);
            this.btnStopClose.Cursor = Cursors.Hand;
            this.btnStopClose.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            this.btnStopClose.FlatStyle = FlatStyle.Flat;
            this.btnStopClose.Image = Properties.Resources.그룹_5639;
            this.btnStopClose.Location = new Point(534, 0);
            this.btnStopClose.Margin = new Padding(0);
            this.btnStopClose.Name = "btnStopClose";
            this.btnStopClose.Size = new Size(64, 60);
            this.btnStopClose.TabIndex = 9;
            this.btnStopClose.UseVisualStyleBackColor = false;
            this.btnStopClose.Click += new EventHandler(this.setShopStopClose_Click);

            this.panel17.Controls.Add(this.panel16);
            this.panel17.Controls.Add(this.pnShopStopDummy);
            this.panel17.Location = new Point(11, 129);
            this.panel17.Name = "panel17";
            this.panel17.Size = new Size(579, 468);
            this.panel17.TabIndex = 23;

            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel16.Controls.Add(this.pnStopList);
            this.panel16.Controls.Add(this.panel18);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.Location = new Point(0, 122);
            this.panel16.Margin = new System.Windows.Forms.Padding(3, 24, 3, 3);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(579, 346);
            this.panel16.TabIndex = 23;

            this.pnStopList.Controls.Add(this.tblShopStop);
            this.pnStopList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnStopList.Location = new Point(0, 0);
            this.pnStopList.Name = "pnStopList";
            this.pnStopList.Size = new Size(577, 297);
            this.pnStopList.TabIndex = 22;

            this.tblShopStop.AutoSize = true;
            this.tblShopStop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblShopStop.ColumnCount = 1;
            this.tblShopStop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblShopStop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));

            this.tblShopStop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblShopStop.Location = new Point(0, 0);
            this.tblShopStop.Margin = new System.Windows.Forms.Padding(0);
            this.tblShopStop.Name = "tblShopStop";
            this.tblShopStop.RowCount = 2;
            this.tblShopStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblShopStop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));

            this.tblShopStop.Size = new Size(577, 0);
            this.tblShopStop.TabIndex = 0;

            this.panel18.Controls.Add(this.btnStopListUp);
            this.panel18.Controls.Add(this.btnStopListDown);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new Point(0, 297);
            this.panel18.Name = "panel18";
            this.panel18.Size = new Size(577, 47);
            this.panel18.TabIndex = 23;

            this.btnStopListUp.BackColor = System.Drawing.Color.White;
            this.btnStopListUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStopListUp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnStopListUp.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnStopListUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopListUp.Image = Properties.Resources.arrow_up_s_line;
            this.btnStopListUp.Location = new Point(411, 8);
            this.btnStopListUp.Margin = new Padding(0);
            this.btnStopListUp.Name = "btnStopListUp";
            this.btnStopListUp.Size = new Size(84, 40);
            this.btnStopListUp.TabIndex = 18;
            this.btnStopListUp.UseVisualStyleBackColor = false;
            this.btnStopListUp.Click += new EventHandler(this.ShopStopListUp_Click);

            this.btnStopListDown.BackColor = System.Drawing.Color.White;
            this.btnStopListDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStopListDown.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnStopListDown.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.btnStopListDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopListDown.Image = Properties.Resources.arrow_down_s_line;
            this.btnStopListDown.Location = new Point(494, 8);
            this.btnStopListDown.Margin = new Padding(0);
            this.btnStopListDown.Name = "btnStopListDown";
            this.btnStopListDown.Size = new Size(84, 40);
            this.btnStopListDown.TabIndex = 19;
            this.btnStopListDown.UseVisualStyleBackColor = false;
            this.btnStopListDown.Click += new EventHandler(this.ShopStopListDown_Click);

            this.pnShopStopDummy.Controls.Add(this.panel21);
            this.pnShopStopDummy.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnShopStopDummy.Location = new Point(0, 0);
            this.pnShopStopDummy.Margin = new System.Windows.Forms.Padding(3, 3, 3, 24);
            this.pnShopStopDummy.Name = "pnShopStopDummy";
            this.pnShopStopDummy.Size = new Size(579, 122);
            this.pnShopStopDummy.TabIndex = 22;

            this.panel21.Controls.Add(this.lbShopStopAll);
            this.panel21.Controls.Add(this.panel22);
            this.panel21.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel21.Location = new Point(0, 72);
            this.panel21.Name = "panel21";
            this.panel21.Size = new Size(579, 50);
            this.panel21.TabIndex = 1;

            this.lbShopStopAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbShopStopAll.Location = new Point(76, 0);
            this.lbShopStopAll.Name = "lbShopStopAll";
            this.lbShopStopAll.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lbShopStopAll.Size = new Size(503, 50);
            this.lbShopStopAll.TabIndex = 4;
            this.lbShopStopAll.Text = "전체선택";
            this.lbShopStopAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbShopStopAll.Click += new EventHandler(this.pbShopStopSelectAll_Click);

            this.panel22.Controls.Add(this.pbShopStopSelectAll);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Left;
        }
    }
}
