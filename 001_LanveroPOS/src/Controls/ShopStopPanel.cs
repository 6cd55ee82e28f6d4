/*
 * Shows one shop as a 60-pixel row with a check box and, when the shop is not open, a second line
 * describing its stop state. A WinForms timer re-reads the shop every 100 ms, so the status text
 * and remaining time change without any caller pushing updates. Clicks anywhere on the row flip
 * the checked flag, and SetChecked lets a container set it. Both paths end in UpdateCheckBoxImage,
 * which swaps the check image and the row background together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Controls {
    public class ShopStopPanel : UserControl {
        private Shop shop = null;
        private Timer timer = null;
        /// <summary>
        /// Changed only by clicks and SetChecked; the timer redraws from it but never alters it.
        /// </summary>
        private bool isChecked = false;

        private IContainer components = null;
        private Panel pnCheckBox;
        private Panel panel2;
        private Panel panel1;
        private Label lbShopName;
        private Label lbShopStopStatus;

        public Shop Shop {
            get { return this.shop; }
        }

        public bool IsChecked {
            get { return this.isChecked; }
        }

        public ShopStopPanel(Shop shop) {
            InitializeComponent();

            this.SuspendLayout();

            MControlHelper.SetDoubleBuffer(this);
            MControlHelper.SetDoubleBuffer(this.lbShopName);
            MControlHelper.SetDoubleBuffer(this.lbShopStopStatus);

            this.lbShopName.Font = MSystemFont.nfont_b_16;
            this.lbShopStopStatus.Font = MSystemFont.nfont_b_15;

            // 타이머를 초기화합니다.
            this.timer = new Timer();
            // WinForms timer ticks arrive through the UI message loop, so no tick can run before
            // the constructor below has assigned the shop.
            this.timer.Interval = 100; // 0.1초마다 업데이트
            this.timer.Tick += Timer_Tick;
            this.timer.Start();

            this.shop = shop;
            this.lbShopName.Text = this.shop.NameAndCategory;
            UpdateShopStopStatus();
            UpdateCheckBoxImage();
            this.ResumeLayout();
        }

        /// <summary>
        /// Calls on a hidden row are dropped and its previous checked state is kept, so a caller
        /// looping over all rows changes only the visible ones.
        /// </summary>
        public void SetChecked(bool isChecked) {
            if (!this.Visible) {
                return;
            }

            this.isChecked = isChecked;
            UpdateCheckBoxImage();
        }

        private void Timer_Tick(object sender, EventArgs e) {
            UpdateShopStopStatus();
            UpdateCheckBoxImage();
        }

        private void pnCheckBox_Click(object sender, EventArgs e) {
            this.isChecked = !this.isChecked;
            UpdateCheckBoxImage();
        }

        private void UpdateCheckBoxImage() {
            try {
                if (this.isChecked) {
                    this.pnCheckBox.BackgroundImage = Lanvero.POS.Properties.Resources.그룹_6320;
                    this.BackColor = Color.FromArgb(234, 234, 236);
                } else {
                    this.pnCheckBox.BackgroundImage = Lanvero.POS.Properties.Resources.그룹_58651;
                    this.BackColor = Color.FromArgb(255, 255, 255);
                }

                this.pnCheckBox.BackgroundImageLayout = ImageLayout.Zoom;
            } catch {
                this.pnCheckBox.BackgroundImage = null;
                this.BackColor = Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// Drops the seconds and any smaller part, then adds one minute, so an end of 14:30:45 is
        /// counted down to 14:31:00.
        /// </summary>
        private DateTime AdjustEndTimeToNextMinute(DateTime endTime) {
            return new DateTime(endTime.Year, endTime.Month, endTime.Day, endTime.Hour, endTime.Minute, 0).AddMinutes(1);
        }

        /// <summary>
        /// Each unit is its whole total truncated toward zero. 45 s or any negative span gives the
        /// "곧 해제" text. 90 min gives hours 1 and shows 1 hour 30 min. 26 h 30 min gives days 1 and
        /// Hours 2, so the minutes are dropped once a day remains.
        /// </summary>
        private string FormatRemainingTime(TimeSpan remainingTime) {
            var seconds = (int)remainingTime.TotalSeconds;
            var minutes = (int)remainingTime.TotalMinutes;
            var hours = (int)remainingTime.TotalHours;
            var days = (int)remainingTime.TotalDays;

            if (minutes < 1 || seconds <= 0) {
                return $"(곧 해제)";
            } else if (hours < 1) {
                return $"({minutes}분 남음)";
            } else if (days < 1) {
                return $"({remainingTime.Hours}시간 {remainingTime.Minutes}분 남음)";
            } else {
                return $"({days}일 {remainingTime.Hours}시간 남음)";
            }
        }

        private void UpdateShopStopStatus() {
            if (!this.shop.IsOpen) {
                // Adds 8 pixels of top padding to shift the name down while the status line is
                // shown. Every path that hides the status line restores zero top padding.
                this.lbShopName.Padding = new Padding(5, 8, 0, 0);

                var saleStatusType = this.shop.SaleStatusType;
                var googleCurrentTime = GoogleTimer.Instance.CurrentTime;
                var endTime = this.shop.SaleStatusEndTime;

                // 무기한 일시정지
                if (saleStatusType == "1") {
                    this.lbShopStopStatus.Visible = true;
                    this.lbShopStopStatus.Text = "(무기한 일시정지)";
                    this.lbShopStopStatus.ForeColor = Color.FromArgb(255, 188, 47);
                    return;
                }

                // Types "2" and "3" share the countdown logic and differ only in colour, amber
                // versus red. A missing end time (DateTime.MinValue) shows the "곧 해제" text instead
                // of a countdown.
                if (saleStatusType == "2") {
                    this.lbShopStopStatus.Visible = true;
                    if (endTime != DateTime.MinValue) {
                        var remainingTime = AdjustEndTimeToNextMinute(endTime) - googleCurrentTime;

                        this.lbShopStopStatus.Text = FormatRemainingTime(remainingTime);
                        this.lbShopStopStatus.ForeColor = Color.FromArgb(255, 188, 47);
                    } else {
                        this.lbShopStopStatus.Text = $"(곧 해제)";
                        this.lbShopStopStatus.ForeColor = Color.FromArgb(255, 188, 47);
                    }
                    return;
                }

                if (saleStatusType == "3") {
                    this.lbShopStopStatus.Visible = true;
                    if (endTime != DateTime.MinValue) {
                        var remainingTime = AdjustEndTimeToNextMinute(endTime) - googleCurrentTime;

                        this.lbShopStopStatus.Text = FormatRemainingTime(remainingTime);
                        this.lbShopStopStatus.ForeColor = Color.Red;
                    } else {
                        this.lbShopStopStatus.Text = $"(곧 해제)";
                        this.lbShopStopStatus.ForeColor = Color.Red;
                    }
                    return;
                }

                // A closed shop whose type is none of "1", "2" or "3" is drawn like an open one,
                // as a single line with no status.
                this.lbShopName.Padding = new Padding(5, 0, 0, 0);
                this.lbShopStopStatus.Visible = false;
            } else {
                this.lbShopName.Padding = new Padding(5, 0, 0, 0);
                this.lbShopStopStatus.Visible = false;
            }
        }

        /// <summary>
        /// Stopping the timer first keeps further ticks from writing to labels that base.Dispose is
        /// about to release.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.timer != null) {
                this.timer.Stop();
                this.timer.Dispose();
                this.timer = null;
            }

            if (disposing && this.components != null) {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The check panel, the left panel and both labels all route Click to pnCheckBox_Click, so
        /// a click anywhere on the row toggles it.
        /// </summary>
        private void InitializeComponent() {
            this.pnCheckBox = new Panel();
            this.panel2 = new Panel();
            this.lbShopName = new Label();
            this.lbShopStopStatus = new Label();
            this.panel1 = new Panel();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // pnCheckBox
            //
            this.pnCheckBox.Location = new Point(20, 14);
            this.pnCheckBox.Name = "pnCheckBox";
            this.pnCheckBox.Size = new Size(32, 32);
            this.pnCheckBox.TabIndex = 0;
            this.pnCheckBox.Click += new EventHandler(this.pnCheckBox_Click);
            //
            // panel2
            //
            this.panel2.Controls.Add(this.lbShopName);
            this.panel2.Controls.Add(this.lbShopStopStatus);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(76, 0);
            this.panel2.Margin = new Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(499, 60);
            this.panel2.TabIndex = 1;
            //
            // lbShopName
            //
            this.lbShopName.Dock = DockStyle.Fill;
            this.lbShopName.Location = new Point(0, 0);
            this.lbShopName.Name = "lbShopName";
            this.lbShopName.Padding = new Padding(5, 0, 0, 0);
            this.lbShopName.Size = new Size(499, 36);
            this.lbShopName.TabIndex = 0;
            this.lbShopName.TextAlign = ContentAlignment.MiddleLeft;
            this.lbShopName.Click += new EventHandler(this.pnCheckBox_Click);
            //
            // lbShopStopStatus
            //
            this.lbShopStopStatus.Dock = DockStyle.Bottom;
            this.lbShopStopStatus.Location = new Point(0, 36);
            this.lbShopStopStatus.Name = "lbShopStopStatus";
            this.lbShopStopStatus.Padding = new Padding(5, 0, 0, 4);
            this.lbShopStopStatus.Size = new Size(499, 24);
            this.lbShopStopStatus.TabIndex = 1;
            this.lbShopStopStatus.Click += new EventHandler(this.pnCheckBox_Click);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.pnCheckBox);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(76, 60);
            this.panel1.TabIndex = 2;
            this.panel1.Click += new EventHandler(this.pnCheckBox_Click);
            //
            // ShopStopPanel
            //
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Margin = new Padding(0);
            this.Name = "ShopStopPanel";
            this.Size = new Size(575, 60);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
