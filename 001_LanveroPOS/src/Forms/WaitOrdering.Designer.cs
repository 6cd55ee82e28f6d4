using System.Drawing;
using System.Windows.Forms;

namespace Lanvero.POS.Forms
{
    public partial class WaitOrdering
    {
        private System.ComponentModel.IContainer components = null;

        // 상단
        private Panel pnTitle;
        private Label lbTitle;
        private Label lbClock;
        private Button btnWindowMin;
        private Button btnWindowClose;

        // 메뉴
        private FlowLayoutPanel pnMenu;
        private Button btMenuOrder;
        private Button btMenuLog;
        private Button btMenuSales;
        private Button btMenuShopStop;
        private Button btMenuStore;
        private Button btMenuPrinter;
        private Button btMenuDelivery;
        private Button btMenuPromotion;
        private Button btMenuFrequent;
        private Button btMenuBoard;

        // 주문 화면
        private Panel pnOrders;
        private Button btTabNew;
        private Button btTabIng;
        private Button btTabDone;
        private Button btTabCancel;
        private TableLayoutPanel tblOrderList;
        private Panel pnOrderDetail;
        private Label lbDetailTitle;
        private RichTextBox tbOrderDetail;
        private FlowLayoutPanel pnOrderButtons;
        private Button btAccept;
        private Button btReject;
        private Button btComplete;
        private Button btCancel;
        private Button btDeliveryCall;
        private Button btDeliveryCancel;
        private Button btDeliveryHistory;

        // 설정 화면 (매장, 프린터, 배달대행, 프로모션, 공지)
        private Panel pnSettings;
        private FlowLayoutPanel pnSettingsBar;
        private Panel pnSettingsHost;

        private void InitializeComponent()
        {
            this.pnTitle = new Panel();
            this.lbTitle = new Label();
            this.lbClock = new Label();
            this.btnWindowMin = new Button();
            this.btnWindowClose = new Button();
            this.pnMenu = new FlowLayoutPanel();
            this.btMenuOrder = new Button();
            this.btMenuLog = new Button();
            this.btMenuSales = new Button();
            this.btMenuShopStop = new Button();
            this.btMenuStore = new Button();
            this.btMenuPrinter = new Button();
            this.btMenuDelivery = new Button();
            this.btMenuPromotion = new Button();
            this.btMenuFrequent = new Button();
            this.btMenuBoard = new Button();
            this.pnOrders = new Panel();
            this.btTabNew = new Button();
            this.btTabIng = new Button();
            this.btTabDone = new Button();
            this.btTabCancel = new Button();
            this.tblOrderList = new TableLayoutPanel();
            this.pnOrderDetail = new Panel();
            this.lbDetailTitle = new Label();
            this.tbOrderDetail = new RichTextBox();
            this.pnOrderButtons = new FlowLayoutPanel();
            this.btAccept = new Button();
            this.btReject = new Button();
            this.btComplete = new Button();
            this.btCancel = new Button();
            this.btDeliveryCall = new Button();
            this.btDeliveryCancel = new Button();
            this.btDeliveryHistory = new Button();
            this.pnSettings = new Panel();
            this.pnSettingsBar = new FlowLayoutPanel();
            this.pnSettingsHost = new Panel();
            this.pnTitle.SuspendLayout();
            this.pnMenu.SuspendLayout();
            this.pnOrders.SuspendLayout();
            this.pnOrderDetail.SuspendLayout();
            this.pnOrderButtons.SuspendLayout();
            this.pnSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnTitle
            // 
            this.pnTitle.BackColor = Color.FromArgb(31, 33, 45);
            this.pnTitle.Controls.Add(this.lbTitle);
            this.pnTitle.Controls.Add(this.lbClock);
            this.pnTitle.Controls.Add(this.btnWindowMin);
            this.pnTitle.Controls.Add(this.btnWindowClose);
            this.pnTitle.Location = new Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new Size(1024, 68);
            this.pnTitle.MouseDown += new MouseEventHandler(this.pnTitle_MouseDown);
            this.pnTitle.MouseMove += new MouseEventHandler(this.pnTitle_MouseMove);
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.ForeColor = Color.White;
            this.lbTitle.Location = new Point(20, 14);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(400, 32);
            this.lbTitle.Text = "해오름 접수";
            // 
            // lbClock
            // 
            this.lbClock.ForeColor = Color.White;
            this.lbClock.Location = new Point(560, 18);
            this.lbClock.Name = "lbClock";
            this.lbClock.Size = new Size(300, 32);
            this.lbClock.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnWindowMin
            // 
            this.btnWindowMin.FlatAppearance.BorderSize = 0;
            this.btnWindowMin.FlatStyle = FlatStyle.Flat;
            this.btnWindowMin.ForeColor = Color.White;
            this.btnWindowMin.Location = new Point(880, 12);
            this.btnWindowMin.Name = "btnWindowMin";
            this.btnWindowMin.Size = new Size(64, 44);
            this.btnWindowMin.Text = "—";
            this.btnWindowMin.Click += new System.EventHandler(this.btnWindowMin_Click);
            // 
            // btnWindowClose
            // 
            this.btnWindowClose.FlatAppearance.BorderSize = 0;
            this.btnWindowClose.FlatStyle = FlatStyle.Flat;
            this.btnWindowClose.ForeColor = Color.White;
            this.btnWindowClose.Location = new Point(950, 12);
            this.btnWindowClose.Name = "btnWindowClose";
            this.btnWindowClose.Size = new Size(64, 44);
            this.btnWindowClose.Text = "✕";
            this.btnWindowClose.Click += new System.EventHandler(this.btnWindowClose_Click);
            // 
            // pnMenu
            // 
            this.pnMenu.BackColor = Color.FromArgb(37, 39, 54);
            this.pnMenu.Controls.Add(this.btMenuOrder);
            this.pnMenu.Controls.Add(this.btMenuLog);
            this.pnMenu.Controls.Add(this.btMenuSales);
            this.pnMenu.Controls.Add(this.btMenuShopStop);
            this.pnMenu.Controls.Add(this.btMenuStore);
            this.pnMenu.Controls.Add(this.btMenuPrinter);
            this.pnMenu.Controls.Add(this.btMenuDelivery);
            this.pnMenu.Controls.Add(this.btMenuPromotion);
            this.pnMenu.Controls.Add(this.btMenuFrequent);
            this.pnMenu.Controls.Add(this.btMenuBoard);
            this.pnMenu.Location = new Point(0, 68);
            this.pnMenu.Name = "pnMenu";
            this.pnMenu.Padding = new Padding(2, 6, 0, 0);
            this.pnMenu.Size = new Size(1024, 62);
            InitializeMenuButton(this.btMenuOrder, "btMenuOrder", "주문 접수", this.btMenuOrder_Click);
            InitializeMenuButton(this.btMenuLog, "btMenuLog", "주문 기록", this.btMenuLog_Click);
            InitializeMenuButton(this.btMenuSales, "btMenuSales", "매출 조회", this.btMenuSales_Click);
            InitializeMenuButton(this.btMenuShopStop, "btMenuShopStop", "영업 일시정지", this.btMenuShopStop_Click);
            InitializeMenuButton(this.btMenuStore, "btMenuStore", "매장 관리", this.btMenuStore_Click);
            InitializeMenuButton(this.btMenuPrinter, "btMenuPrinter", "프린터", this.btMenuPrinter_Click);
            InitializeMenuButton(this.btMenuDelivery, "btMenuDelivery", "배달대행", this.btMenuDelivery_Click);
            InitializeMenuButton(this.btMenuPromotion, "btMenuPromotion", "할인/쿠폰", this.btMenuPromotion_Click);
            InitializeMenuButton(this.btMenuFrequent, "btMenuFrequent", "단골캐시백", this.btMenuFrequent_Click);
            InitializeMenuButton(this.btMenuBoard, "btMenuBoard", "공지사항", this.btMenuBoard_Click);
            // 
            // pnOrders
            // 
            this.pnOrders.BackColor = Color.FromArgb(37, 39, 54);
            this.pnOrders.Controls.Add(this.btTabNew);
            this.pnOrders.Controls.Add(this.btTabIng);
            this.pnOrders.Controls.Add(this.btTabDone);
            this.pnOrders.Controls.Add(this.btTabCancel);
            this.pnOrders.Controls.Add(this.tblOrderList);
            this.pnOrders.Controls.Add(this.pnOrderDetail);
            this.pnOrders.Location = new Point(0, 130);
            this.pnOrders.Name = "pnOrders";
            this.pnOrders.Size = new Size(1024, 638);
            InitializeTabButton(this.btTabNew, "btTabNew", 0);
            InitializeTabButton(this.btTabIng, "btTabIng", 1);
            InitializeTabButton(this.btTabDone, "btTabDone", 2);
            InitializeTabButton(this.btTabCancel, "btTabCancel", 3);
            // 
            // tblOrderList
            // 
            this.tblOrderList.AutoScroll = true;
            this.tblOrderList.BackColor = Color.FromArgb(31, 33, 45);
            this.tblOrderList.ColumnCount = 1;
            this.tblOrderList.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 322F));
            this.tblOrderList.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            this.tblOrderList.Location = new Point(0, 52);
            this.tblOrderList.Name = "tblOrderList";
            this.tblOrderList.Size = new Size(344, 586);
            // 
            // pnOrderDetail
            // 
            this.pnOrderDetail.BackColor = Color.White;
            this.pnOrderDetail.Controls.Add(this.lbDetailTitle);
            this.pnOrderDetail.Controls.Add(this.tbOrderDetail);
            this.pnOrderDetail.Controls.Add(this.pnOrderButtons);
            this.pnOrderDetail.Location = new Point(352, 8);
            this.pnOrderDetail.Name = "pnOrderDetail";
            this.pnOrderDetail.Size = new Size(664, 622);
            // 
            // lbDetailTitle
            // 
            this.lbDetailTitle.Location = new Point(16, 12);
            this.lbDetailTitle.Name = "lbDetailTitle";
            this.lbDetailTitle.Size = new Size(632, 36);
            this.lbDetailTitle.Text = "주문을 선택해주세요";
            // 
            // tbOrderDetail
            // 
            this.tbOrderDetail.BackColor = Color.White;
            this.tbOrderDetail.BorderStyle = BorderStyle.None;
            this.tbOrderDetail.Location = new Point(16, 56);
            this.tbOrderDetail.Name = "tbOrderDetail";
            this.tbOrderDetail.ReadOnly = true;
            this.tbOrderDetail.Size = new Size(632, 420);
            this.tbOrderDetail.Text = "";
            // 
            // pnOrderButtons
            // 
            this.pnOrderButtons.Controls.Add(this.btAccept);
            this.pnOrderButtons.Controls.Add(this.btReject);
            this.pnOrderButtons.Controls.Add(this.btComplete);
            this.pnOrderButtons.Controls.Add(this.btCancel);
            this.pnOrderButtons.Controls.Add(this.btDeliveryCall);
            this.pnOrderButtons.Controls.Add(this.btDeliveryCancel);
            this.pnOrderButtons.Controls.Add(this.btDeliveryHistory);
            this.pnOrderButtons.Location = new Point(8, 484);
            this.pnOrderButtons.Name = "pnOrderButtons";
            this.pnOrderButtons.Size = new Size(648, 130);
            InitializeOrderButton(this.btAccept, "btAccept", "접수", Color.FromArgb(255, 188, 47), this.btAccept_Click);
            InitializeOrderButton(this.btReject, "btReject", "거절", Color.White, this.btReject_Click);
            InitializeOrderButton(this.btComplete, "btComplete", "완료", Color.FromArgb(255, 188, 47), this.btComplete_Click);
            InitializeOrderButton(this.btCancel, "btCancel", "주문 취소", Color.White, this.btCancel_Click);
            InitializeOrderButton(this.btDeliveryCall, "btDeliveryCall", "배달대행 호출", Color.FromArgb(67, 142, 255), this.btDeliveryCall_Click);
            InitializeOrderButton(this.btDeliveryCancel, "btDeliveryCancel", "호출 취소", Color.White, this.btDeliveryCancel_Click);
            InitializeOrderButton(this.btDeliveryHistory, "btDeliveryHistory", "호출 내역", Color.White, this.btDeliveryHistory_Click);
            // 
            // pnSettings
            // 
            this.pnSettings.BackColor = Color.White;
            this.pnSettings.Controls.Add(this.pnSettingsBar);
            this.pnSettings.Controls.Add(this.pnSettingsHost);
            this.pnSettings.Location = new Point(0, 130);
            this.pnSettings.Name = "pnSettings";
            this.pnSettings.Size = new Size(1024, 638);
            this.pnSettings.Visible = false;
            // 
            // pnSettingsBar
            // 
            this.pnSettingsBar.AutoScroll = true;
            this.pnSettingsBar.Location = new Point(0, 0);
            this.pnSettingsBar.Name = "pnSettingsBar";
            this.pnSettingsBar.Padding = new Padding(12);
            this.pnSettingsBar.Size = new Size(1024, 262);
            // 
            // pnSettingsHost
            // 
            this.pnSettingsHost.Location = new Point(0, 264);
            this.pnSettingsHost.Name = "pnSettingsHost";
            this.pnSettingsHost.Size = new Size(1024, 374);
            // 
            // WaitOrdering
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.pnTitle);
            this.Controls.Add(this.pnMenu);
            this.Controls.Add(this.pnOrders);
            this.Controls.Add(this.pnSettings);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "WaitOrdering";
            this.Text = "해오름 접수";
            this.FormClosed += new FormClosedEventHandler(this.WaitOrdering_FormClosed);
            this.Load += new System.EventHandler(this.WaitOrdering_Load);
            this.Move += new System.EventHandler(this.WaitOrdering_Move);
            this.pnTitle.ResumeLayout(false);
            this.pnMenu.ResumeLayout(false);
            this.pnOrders.ResumeLayout(false);
            this.pnOrderDetail.ResumeLayout(false);
            this.pnOrderButtons.ResumeLayout(false);
            this.pnSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static void InitializeMenuButton(Button button, string name, string text, System.EventHandler onClick)
        {
            button.BackColor = Color.FromArgb(37, 39, 54);
            button.Cursor = Cursors.Hand;
            button.FlatAppearance.BorderColor = Color.FromArgb(75, 77, 87);
            button.FlatStyle = FlatStyle.Flat;
            button.ForeColor = Color.White;
            button.Margin = new Padding(0, 0, 2, 0);
            button.Name = name;
            button.Size = new Size(100, 50);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.Click += onClick;
        }

        private void InitializeTabButton(Button button, string name, int tab)
        {
            button.BackColor = Color.FromArgb(37, 39, 54);
            button.Cursor = Cursors.Hand;
            button.FlatAppearance.BorderColor = Color.FromArgb(75, 77, 87);
            button.FlatStyle = FlatStyle.Flat;
            button.ForeColor = Color.White;
            button.Location = new Point(tab * 86, 4);
            button.Name = name;
            button.Size = new Size(86, 44);
            button.Tag = tab;
            button.UseVisualStyleBackColor = false;
            button.Click += new System.EventHandler(this.btTab_Click);
        }

        private static void InitializeOrderButton(Button button, string name, string text, Color backColor, System.EventHandler onClick)
        {
            button.BackColor = backColor;
            button.Cursor = Cursors.Hand;
            button.FlatAppearance.BorderColor = Color.Black;
            button.FlatStyle = FlatStyle.Flat;
            button.ForeColor = backColor == Color.White ? Color.Black : Color.White;
            button.Margin = new Padding(4);
            button.Name = name;
            button.Size = new Size(152, 56);
            button.Text = text;
            button.UseVisualStyleBackColor = false;
            button.Click += onClick;
        }
    }
}
