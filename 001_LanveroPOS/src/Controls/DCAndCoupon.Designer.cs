using System.Drawing;
using System.Windows.Forms;

namespace Lanvero.POS.Controls
{
    partial class DCAndCoupon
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.time_Label = new Label();
            this.discountPercent_Label = new Label();
            this.discountAmount_Label = new Label();
            this.availabilityPeriod_Label = new Label();
            this.couponCount_Label = new Label();
            this.itemList_Label = new Label();
            this.achiveTheQuantity_Label = new Label();
            this.stempCount_Label = new Label();
            this.lbTimeSale = new Label();
            this.lbRocket = new Label();
            this.lbCoupon = new Label();
            this.lbStemp = new Label();
            this.button12 = new Button();
            this.button13 = new Button();
            this.btCouponIssue = new Button();
            this.btCouponList = new Button();
            this.btStempIssue = new Button();
            this.btStempList = new Button();
            this.SuspendLayout();
            // 
            // 타임할인 (21)
            // 
            InitializeTitle(this.label1, "label1", "타임할인", 12);
            InitializeValue(this.label2, this.time_Label, "time_Label", "시간", "3시간", 12, 60, new[] { "1시간", "2시간", "3시간", "4시간", "5시간", "6시간", "7시간", "8시간" });
            InitializeValue(this.label3, this.discountPercent_Label, "discountPercent_Label", "할인율", "10%", 12, 110, new[] { "5%", "10%", "15%", "20%", "25%", "30%", "40%", "50%" });
            InitializeState(this.lbTimeSale, "lbTimeSale", 12, 160, 90);
            InitializeAction(this.button12, "button12", "적용하기", 12, 260, Color.FromArgb(255, 188, 47), this.button12_Click);
            // 
            // 바로배달 (22)
            // 
            InitializeTitle(this.label4, "label4", "바로배달", 264);
            InitializeState(this.lbRocket, "lbRocket", 264, 60, 190);
            InitializeAction(this.button13, "button13", "시작하기", 264, 260, Color.FromArgb(255, 188, 47), this.button13_Click);
            // 
            // 쿠폰 (31, 14)
            // 
            InitializeTitle(this.label5, "label5", "쿠폰", 516);
            InitializeValue(this.label6, this.discountAmount_Label, "discountAmount_Label", "할인금액", "1,000원", 516, 60, new[] { "500원", "1,000원", "2,000원", "3,000원", "5,000원", "10,000원" });
            InitializeValue(this.label7, this.availabilityPeriod_Label, "availabilityPeriod_Label", "유효기간", "30일", 516, 110, new[] { "7일", "14일", "30일", "60일", "90일" });
            InitializeValue(this.label8, this.couponCount_Label, "couponCount_Label", "발행 수량", "100장", 516, 160, new[] { "10장", "50장", "100장", "200장", "500장" });
            InitializeState(this.lbCoupon, "lbCoupon", 516, 210, 46);
            InitializeAction(this.btCouponIssue, "btCouponIssue", "쿠폰 발급", 516, 260, Color.FromArgb(255, 188, 47), this.btCouponIssue_Click);
            InitializeAction(this.btCouponList, "btCouponList", "쿠폰 발급 내역", 516, 314, Color.White, this.btCouponList_Click);
            // 
            // 스탬프 (31, 13)
            // 
            InitializeTitle(this.label9, "label9", "스탬프", 768);
            InitializeValue(this.label10, this.itemList_Label, "itemList_Label", "메뉴", "", 768, 60, new string[0]);
            InitializeValue(this.label11, this.achiveTheQuantity_Label, "achiveTheQuantity_Label", "목표", "10개", 768, 110, new[] { "5개", "8개", "10개", "12개", "15개", "20개" });
            InitializeValue(this.label12, this.stempCount_Label, "stempCount_Label", "발행 수량", "100개", 768, 160, new[] { "50개", "100개", "200개", "500개", "1000개" });
            InitializeState(this.lbStemp, "lbStemp", 768, 210, 46);
            InitializeAction(this.btStempIssue, "btStempIssue", "스탬프 발급", 768, 260, Color.FromArgb(255, 188, 47), this.btStempIssue_Click);
            InitializeAction(this.btStempList, "btStempList", "스탬프 발급 내역", 768, 314, Color.White, this.btStempList_Click);
            // 
            // DCAndCoupon
            // 
            this.BackColor = Color.White;
            this.Name = "DCAndCoupon";
            this.Size = new Size(1024, 370);
            this.Load += new System.EventHandler(this.DCAndCoupon_Load);
            this.ResumeLayout(false);
        }

        private void InitializeTitle(Label label, string name, string text, int x)
        {
            label.BackColor = Color.FromArgb(234, 234, 236);
            label.Location = new Point(x, 10);
            label.Name = name;
            label.Size = new Size(244, 40);
            label.Text = "  " + text;
            label.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(label);
        }

        /// <summary>
        /// 한 줄: 이름, −, 값(Tag는 고를 수 있는 값), +
        /// </summary>
        private void InitializeValue(Label caption, Label value, string name, string text, string initial, int x, int y, string[] choices)
        {
            caption.Location = new Point(x, y);
            caption.Name = name.Replace("_Label", "_Caption");
            caption.Size = new Size(70, 40);
            caption.Text = text;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            value.BorderStyle = BorderStyle.FixedSingle;
            value.Location = new Point(x + 110, y);
            value.Name = name;
            value.Size = new Size(94, 40);
            value.Tag = choices;
            value.Text = initial;
            value.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(caption);
            this.Controls.Add(value);
            this.Controls.Add(StepButton(name.Replace("_Label", "_Down"), "−", x + 70, y, value));
            this.Controls.Add(StepButton(name.Replace("_Label", "_Up"), "+", x + 204, y, value));
        }

        private Button StepButton(string name, string text, int x, int y, Label value)
        {
            var button = new Button();
            button.BackColor = Color.White;
            button.Cursor = Cursors.Hand;
            button.FlatAppearance.BorderColor = Color.FromArgb(234, 234, 236);
            button.FlatStyle = FlatStyle.Flat;
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(40, 40);
            button.Tag = value;
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.Click += new System.EventHandler(this.Step_Click);
            return button;
        }

        private void InitializeState(Label label, string name, int x, int y, int height)
        {
            label.ForeColor = Color.FromArgb(151, 153, 161);
            label.Location = new Point(x, y);
            label.Name = name;
            label.Size = new Size(244, height);
            label.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(label);
        }

        private void InitializeAction(Button button, string name, string text, int x, int y, Color backColor, System.EventHandler onClick)
        {
            button.BackColor = backColor;
            button.Cursor = Cursors.Hand;
            button.FlatAppearance.BorderColor = Color.Black;
            button.FlatStyle = FlatStyle.Flat;
            button.ForeColor = backColor == Color.White ? Color.Black : Color.White;
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(244, 48);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.Click += onClick;
            this.Controls.Add(button);
        }

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label lbTimeSale;
        private Label lbRocket;
        private Label lbCoupon;
        private Label lbStemp;
        public Label time_Label;
        public Label discountPercent_Label;
        public Label discountAmount_Label;
        public Label availabilityPeriod_Label;
        public Label couponCount_Label;
        public Label itemList_Label;
        public Label achiveTheQuantity_Label;
        public Label stempCount_Label;
        public Button button12;
        public Button button13;
        private Button btCouponIssue;
        private Button btCouponList;
        private Button btStempIssue;
        private Button btStempList;
    }
}
