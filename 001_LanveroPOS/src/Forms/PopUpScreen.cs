/*
 * Hosts many popups in one Windows Forms dialog. Each popup is a designer panel, and an integer
 * screen code picks which one applies. A caller builds the form with one of three constructors: a
 * bare one, one that also carries order, store, printer and coupon context, or one that carries a
 * plain message text. All three chain to the bare constructor, so scaling, the close handler and
 * the initial DialogResult are always set up first. The caller then shows the form through
 * ShowPopupOnBlack or ShowCheckPopup. Both put a disabled dimming form over the owner, then show
 * this form modally or modelessly. Public properties such as ReturnPrinterName, FromDate and the
 * Check group carry values in and out of the dialog around that call.
 */
using Lanvero.POS.Controls;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Lanvero.POS.Forms
{
    /// <summary>
    /// 팝업 공통 화면
    /// 팝업 다이얼로그 뷰
    /// </summary>
    public partial class PopUpScreen : Form
    {
        /// <summary>
        /// Assigned by every constructor, since the other two chain to the one that takes the
        /// LoginForm.
        /// </summary>
        public LoginForm InitialForm { get; set; }

        // 원복 정보
        private int _popup_screen = 0;
        /// <summary>
        /// These context fields stay null or zero unless the delivery constructor is used; that
        /// constructor copies its arguments in as given, without checks.
        /// </summary>
        private WaitOrdering _wait_ordering;
        private StoreDetails _store_details;
        private string _origin_info;
        private PrinterAdd _printer_add;
        private DCAndCoupon _dc_and_coupon;
        private CMK055 _cmk_055;
        /// <summary>
        /// Receives the optional deliveryTime argument, which defaults to 0 when a caller leaves it
        /// out.
        /// </summary>
        private int _delivery_time;
        private int _order_status;

        /// <summary>
        /// Both dates start at DateTime.MinValue, the earliest value DateTime can hold, until a
        /// caller assigns them through FromDate or EndDate.
        /// </summary>
        private DateTime _from_date = DateTime.MinValue;
        private DateTime _end_date = DateTime.MinValue;

        //DateTime
        public DateTime FromDate
        {
            // Plain backing-field access with no range check, so an EndDate earlier than FromDate
            // is stored as given.
            set { _from_date = value; }
            get { return _from_date; }
        }
        public DateTime EndDate
        {
            set { _end_date = value; }
            get { return _end_date; }
        }

        // MPrint
        public MPrint selectedPrint { get; set; }

        // print name
        public string ReturnPrinterName { get; set; }

        /// <summary>
        /// Paired with the public is_check_wrap_discount and is_check_people_limit flags declared
        /// further down.
        /// </summary>
        public int ReturnWrapDiscount { get; set; }
        public int ReturnPeopleLimit { get; set; }

        // 배달원 관련
        public string ReturnDeliveryName { get; set; }
        /// <summary>
        /// With ReturnDeliveryName, these hold delivery-staff values as strings; nothing here sets
        /// them, so they stay null until assigned.
        /// </summary>
        public string ReturnDeliveryAlias { get; set; }
        public string ReturnDeliveryStore { get; set; }

        // staff 아이디 관련
        public string ReturnVrId { get; set; }
        /// <summary>
        /// Staff identifier values, kept apart from the vrId and vrInherenceCode text boxes
        /// declared among the designer controls.
        /// </summary>
        public string ReturnVrCode { get; set; }

        // 검색설정
        public CMK021 OrderSearchResult { get; set; }

        // 주문 거부 코드
        private OrderCancelCode _nagative_order;

        // 배달출발시간
        public int DeliverySendTime { get; set; }

        // 고정공지 관련
        public bool IsNoticeSerch { get; set; }
        /// <summary>
        /// Paired with IsNoticeSerch; the list stays null until a caller assigns one.
        /// </summary>
        public List<info> SearchBoardList { get; set; }

        //에러 팝업 문구 
        public string SelectDeliveryIndex { get; set; }

        // Check 팝업
        public string CheckTitle { get; set; }
        /// <summary>
        /// ShowCheckPopup fills CheckTitle, CheckText, CheckOk, CheckWarning and CheckCloseTime
        /// from its arguments before it shows the form.
        /// </summary>
        public string CheckText { get; set; }
        public bool CheckOk { get; set; }
        public bool CheckWarning { get; set; }
        /// <summary>
        /// Receives the closeTimer argument of ShowCheckPopup as an int, with no unit conversion
        /// here.
        /// </summary>
        public int CheckCloseTime { get; set; }
        /// <summary>
        /// Timer is aliased to System.Windows.Forms.Timer at the top of the file, so this timer
        /// raises Tick on the UI thread and its handlers can touch controls directly.
        /// </summary>
        public Timer CheckCloseTimer { get; set; }

        // 설정문(바로가기 출력 설정)
        private bool _isRangeSelectionMode = false;

        // 두번 클릭 함수
        private bool _isWaitingForSecondClick = false;
        /// <summary>
        /// Works with _isWaitingForSecondClick as two-click state: a flag plus the time of the
        /// first click, starting at DateTime.MinValue.
        /// </summary>
        private DateTime _firstClickDate = DateTime.MinValue;

        /// <summary>
        /// The raw JSON text from the delivery constructor, stored unparsed.
        /// </summary>
        private string _json_string;
        /// <summary>
        /// The bordNumber constructor argument, stored as given.
        /// </summary>
        private int _bord_number;

        // 로그
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(PopUpScreen));


        // CS 관리자 모드
        private const int REQUIRED_CLICKS = 3;
        /// <summary>
        /// The CS manager mode is tied to two values, 3 clicks and 3 seconds, both set by these
        /// constants.
        /// </summary>
        private const int CLICK_TIMEOUT_SECONDS = 3;
        /// <summary>
        /// _csClickCount and _lastCsClickTime are the running count and the last click time that
        /// those two limits are measured against; the count starts at 0 and the time at
        /// DateTime.MinValue.
        /// </summary>
        private int _csClickCount = 0;
        private DateTime _lastCsClickTime = DateTime.MinValue;


        /// <summary>
        /// These are public fields rather than properties, so other classes can read and write them
        /// directly; all start false.
        /// </summary>
        public bool is_origin_check = false;
        public bool is_check_people_limit = false;

        public bool is_check_wrap_discount = false;


        // 택배사 탭 index
        private int _location_bord = 0;
        /// <summary>
        /// With _location_bord, these are integer position counters that start at 0.
        /// </summary>
        private int _location_update = 0;
        /// <summary>
        /// Starts at 10, the same number as the suffix of the lbStopTime10 label among the
        /// stop-time labels.
        /// </summary>
        private int _shopStopTime = 10;

        /// <summary>
        /// Built empty here so code can add to it without a null check.
        /// </summary>
        List<Button> _delivery_buttons = new List<Button>();
        /// <summary>
        /// A new SerialPort starts closed with default settings; nothing in this part opens it.
        /// </summary>
        private SerialPort _serial_port = new SerialPort();

        /// <summary>
        /// _chits and _bills are empty PictureBox lists, paired with the _chit_sel and _bill_sel
        /// selection strings below.
        /// </summary>
        private List<PictureBox> _chits = new List<PictureBox>();
        private List<PictureBox> _bills = new List<PictureBox>();

        private string _bill_sel;
        private string _chit_sel;

        /// <summary>
        /// Baud-rate picture boxes that go with the public SelectedBaudrate field below.
        /// </summary>
        private List<PictureBox> _boud_rates = new List<PictureBox>();
        /// <summary>
        /// Starts at 9600, which matches the default BaudRate of a newly created SerialPort.
        /// </summary>
        public int SelectedBaudrate = 9600;

        private bool _isFrequentSetting = false;

        private string _message_text;

        #region //자동 취소
        /// <summary>
        /// All four are WinForms timers held as fields, so they outlive the method that starts them
        /// and can still be reached to stop them.
        /// </summary>
        private Timer orderPopupTimer;
        private Timer deliveryCheckPopTimer;
        private Timer orderCancelCheckPopTimer;
        private Timer autoCancelFlickerTimer;

        /// <summary>
        /// Declared without an instance; it stays null until something assigns it.
        /// </summary>
        private WebBrowser _webBrowser;


        /// <summary>
        /// A public field that starts false, settable by callers before the form is shown.
        /// </summary>
        public bool IsOrderSearch = false;
        #endregion

        private Timer _mentTimer;
        /// <summary>
        /// _mentTimer and its tick counter; the counter starts at 0.
        /// </summary>
        private int _mentTimerCount = 0;

        private Timer _waitDeliveryTimeTimer;
        /// <summary>
        /// Starts at 30; it is kept next to _waitDeliveryTimeTimer, which ticks on the UI thread.
        /// </summary>
        private int waitDeliveryTime = 30;

        /// <summary>
        /// Holds the dimming form created by the latest ShowPopupOnBlack or ShowCheckPopup call;
        /// each call replaces the reference with a new one.
        /// </summary>
        private TranscParentForm _transcParentForm;


        // 매장 임시 중지
        private int _pnStopListLocation = 0;
        /// <summary>
        /// Keeps the page count from UpdateStopPageVisibility so it need not be worked out again.
        /// </summary>
        private int _shopPageVisibleCount = 0; // UpdateStopPageVisibility 결과 캐싱
        /// <summary>
        /// Selection state for the store pause list: nothing is selected at first, and
        /// _isSelectOpen starts true.
        /// </summary>
        private bool _isAllSelected = false;
        private bool _isSelectOpen = true;
        /// <summary>
        /// The two status strings, PAUSE and SALE, are kept as fields so comparisons and
        /// assignments use one spelling.
        /// </summary>
        private string _status_pause = "PAUSE";
        private string _status_sale = "SALE";

        private int tboxSize;
        private int iboxSize;
        private bool _button_Hover1;
        /// <summary>
        /// Scroll positions of the coupon and stamp lists, starting at 0.
        /// </summary>
        private int _coupon_list_location;
        private int _stemp_list_location;
        private bool _button_Hover2;

        /// <summary>
        /// Designer container for components; the controls below are the ones InitializeComponent
        /// creates and lays out.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Each popup is a Panel, such as storeStopPop, storeDatePop or orderCancelPop, with its
        /// buttons and labels listed after it.
        /// </summary>
        private Panel storeStopPop;
        private Button button43;
        private Button button41;
        private Button button31;
        private Panel storeDatePop;
        private Button button1;
        private Button button2;
        private Button button3;
        private Panel orderCancelPop;
        private Button btCancelOrder;
        private Button button10;
        private Button button11;
        private Button button8;
        private Button button9;
        private Button button7;
        private Button button6;
        private Button button5;
        private Button button13;
        private Button button4;
        private Panel orderNagativePop;
        private Button button14;
        private Button btRejectComplete;
        private Button button16;
        private Button button17;
        private Button button18;
        private Button button19;
        private Button button20;
        private Button button21;
        private Button button22;
        private Button button23;
        private Button button50;
        private Button closeButton;
        private Button button30;
        private Button button28;
        private Button button29;
        private Button button44;
        private TextBox vrInherenceCode;
        private Panel deliveryStoreAddPop;
        private Button button48;
        private PictureBox pictureBox5;
        private ComboBox comboBox2;
        private Label label1;
        private Panel printPortChoosePop;
        private Label label3;
        private PictureBox pictureBox9;
        private Label label2;
        private Button button49;
        private PictureBox pictureBox6;
        private ComboBox cbPrinters;
        private Button button51;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private Button button53;
        private Button button54;
        private Panel printAddPop;
        private Label label4;
        private PictureBox pictureBox10;
        private Button button55;
        private PictureBox pictureBox13;
        private Button button56;
        private Button button57;
        private Button button52;
        private Panel bilPop;
        private Button button59;
        private Button button60;
        private Button button58;
        private Button button67;
        private Button button61;
        private Button button62;
        private Button button63;
        private Button button64;
        private Panel deliveryChoosePop;
        private Button button65;
        private Button button68;
        private Button button78;
        private Panel statementStampPop;
        private Button button81;
        private Button button80;
        private Button button79;
        private Button button66;
        private Button button69;
        private Button button70;
        private Button button71;
        private Button button72;
        private Button button84;
        private Panel updateInformationPop;
        private Panel panel3;
        private Button button89;
        private Button button90;
        private Button button94;
        private Button button98;
        private Panel panel1;
        private Panel statementCoupon;
        private Panel panel5;
        private Button button92;
        private Button button93;
        private Button button95;
        private Button button96;
        private Button button97;
        private Button button99;
        private Button button100;
        private Button button101;
        private Button button102;
        private Panel panel4;
        private Panel panel6;
        private Button button131;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox14;
        private Label label5;
        private Panel panel2;
        private Button button85;
        private Button button86;
        private Button button88;
        private Panel noticePostPop;
        private Panel discountSetPop;
        private Label label49;
        private Button button73;
        private PictureBox pictureBox25;
        private TextBox textBox1;
        private Button button74;
        private Button button75;
        private Button button76;
        private Panel peopleSetPop;
        private Label label50;
        private Button button77;
        private PictureBox pictureBox24;
        private TextBox textBox2;
        private Button button103;
        private Button button104;
        private Button button105;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Panel bill_2Pop;
        private Panel panel11;
        private Button button24;
        private Button button25;
        private Button button26;
        private Button button27;
        private Button button106;
        private Button button140;
        private Panel boardratePop;
        private Button button107;
        private Button button108;
        private Button button109;
        private Button button110;
        private Button button111;
        private Button button112;
        private Panel panel13;
        private Label label73;
        private PictureBox pictureBox45;
        private Label label74;
        private PictureBox pictureBox46;
        private Label label75;
        private PictureBox pictureBox47;
        private Label label76;
        private PictureBox pictureBox48;
        private Label label77;
        private PictureBox pictureBox49;
        private Panel panel14;
        /// <summary>
        /// The controls from here through this group are public, so classes outside this form can
        /// read or change them directly.
        /// </summary>
        public PictureBox pictureBox1;
        public Label label58;
        public PictureBox pictureBox30;
        public Label label59;
        public PictureBox pictureBox31;
        public Label label60;
        public PictureBox pictureBox32;
        public Label label61;
        public PictureBox pictureBox33;
        public Label label62;
        public PictureBox pictureBox34;
        public Label label56;
        public PictureBox pictureBox28;
        public Label label55;
        public PictureBox pictureBox27;
        public Label label54;
        public PictureBox pictureBox26;
        public Label label53;
        public PictureBox pictureBox11;
        public Label label52;
        public PictureBox pictureBox2;
        public Label label51;
        public Label label57;
        public PictureBox pictureBox29;
        public Label label63;
        public PictureBox pictureBox35;
        public Label label64;
        public PictureBox pictureBox36;
        public Label label65;
        public PictureBox pictureBox37;
        public Label label66;
        public PictureBox pictureBox38;
        private Panel originWritePop;
        private TextBox textBox4;
        private Button button82;
        private Button button83;
        private Button button87;
        private Button button91;
        private Panel timeDiscountPop;
        private Label label85;
        private TextBox textBox3;
        private Button button33;
        private PictureBox pictureBox59;
        private Button button35;
        private Button button36;
        private Button button37;
        private Panel barodelPop;
        private Label label88;
        private Label label87;
        private Label label84;
        private Button button38;
        private PictureBox pictureBox56;
        private Button button39;
        private Button button40;
        private Button button42;
        /// <summary>
        /// Public, so other classes can read the entered printer name straight from the text box.
        /// </summary>
        public TextBox tbxPrinterName;
        private Panel printerRenamePop;
        private PictureBox pictureBox57;
        public TextBox printerRenameSet;
        private Label label89;
        private PictureBox pictureBox58;
        private Button button113;
        private PictureBox pictureBox61;
        private Button button114;
        private Button button115;
        private Button button116;
        public PictureBox pictureBox70;
        public PictureBox pictureBox69;
        public PictureBox pictureBox68;
        public PictureBox pictureBox67;
        public PictureBox pictureBox66;
        public PictureBox pictureBox82;
        public PictureBox pictureBox81;
        public PictureBox pictureBox80;
        public PictureBox pictureBox79;
        public PictureBox pictureBox78;
        public PictureBox pictureBox77;
        public PictureBox pictureBox87;
        public PictureBox pictureBox86;
        public PictureBox pictureBox85;
        public PictureBox pictureBox84;
        public PictureBox pictureBox83;
        /// <summary>
        /// Public, like tableLayoutPanel4 below it, so both are reachable from outside the form.
        /// </summary>
        public TextBox tbxDeliveryName;
        public TableLayoutPanel tableLayoutPanel4;
        private Panel searchPop;
        private TextBox textBox5;
        private Label label90;
        private Button button127;
        private Button button128;
        private Button button129;
        private Button button130;
        private PictureBox pictureBox88;
        private Panel panel19;
        private Button button132;
        private Button button133;
        private Button button32;
        private Label label6;
        private Panel newOrderPop;
        private Button btAcceptOrder;
        private Button btRejectOrder;
        public Panel panel20;
        private Button upTime;
        public Button btWaitTime;
        private Button downTime;
        private Button button135;
        private Label newOrderTitle_Label;
        private PictureBox pictureBox90;
        private RichTextBox newOrderSub_tbx;
        private Panel orderCheckPop;
        private Label label7;
        private Button button136;
        private Button button139;
        private Panel deliveryCheckPop;
        private Label label8;
        private Button button137;
        private Button button142;
        private Label label92;
        private Label label93;
        private Label label91;
        private Label newOrderAdd;
        private Panel orderCancelCheckPop;
        private Label label94;
        private Button button117;
        private Button button118;
        private Panel checkDeliveryCallListPop;
        private Label label95;
        private Button button119;
        private Button button120;
        private Panel updatePanelPop;
        private Button button121;
        private Button button122;
        private Button button123;
        private TextBox textBox6;
        private Button button124;
        private Panel couponIssuePop;
        private Label label97;
        private Label label98;
        private Button button125;
        private Button button126;
        private Button button138;
        private Button button141;
        private PictureBox pictureBox89;
        private Panel stempIssuePop;
        private Label label96;
        private Label label99;
        private Button button143;
        private Button button144;
        private Button button145;
        private Button button146;
        private PictureBox pictureBox91;
        private Button button147;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel5;
        private Button button148;
        private Label label9;
        private Button button45;
        private TextBox vrId;
        private Label label11;
        private Button button46;
        private PictureBox pictureBox12;
        private ComboBox comboBox3;
        private GroupBox groupBox1;
        private RadioButton radioButton13;
        private RadioButton radioButton12;
        private RadioButton radioButton11;
        private RadioButton radioButton10;
        private RadioButton radioButton9;
        private RadioButton radioButton8;
        private RadioButton radioButton7;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Panel pickupPop;
        private Label label14;
        private Button button47;
        private Button btAcceptOrder2;
        private Button btRejectOrder2;
        public Panel panel15;
        private Button button151;
        public Button btPickupTime;
        private Button button153;
        private RadioButton radioButton14;
        private MonthCalendar monthCalendar1;
        private Button button12;
        private Button button15;
        private Panel frequentPop;
        private Label lbFrequentDetail;
        private Button btnFrequentCheck;
        private Button btnFrequentTitle;
        private Button button34;
        private Panel autoCancelPop;
        private Button btnAutoCancelClose;
        private Label lbAutoCancel;
        private Button btnAutoCancelClose_2;
        private Button btnAutoCancelRelase;
        private Button btnAutoCancelTop;
        private Label label12;
        private Label label10;
        private Label label13;
        private Panel pnCancelGroup;
        private Panel panel12;
        public Label label67;
        public Label label68;
        public Label label69;
        public Label label70;
        public Label label71;
        public Label label72;
        public PictureBox pictureBox42;
        public PictureBox pictureBox41;
        public PictureBox pictureBox40;
        public PictureBox pictureBox39;
        public PictureBox pictureBox74;
        public PictureBox pictureBox75;
        public PictureBox pictureBox76;
        public PictureBox pictureBox73;
        public PictureBox pictureBox43;
        public PictureBox pictureBox72;
        public PictureBox pictureBox44;
        public PictureBox pictureBox71;
        /// <summary>
        /// Controls for the CS export panel: order number, member id and problem text boxes, an
        /// export button and a log-folder button.
        /// </summary>
        private Panel pnCSManager;
        private Label lb;
        private Button btnCSExport;
        private RichTextBox tbOrderNumber;
        private RichTextBox tbProblem;
        private Label label16;
        private Label label15;
        private RichTextBox tbMemberId;
        private Label label17;
        private Label label18;
        private Button button134;
        private Button btnLogFolderOpen;
        private Panel pnSerchWaitPanel;
        private Label lbSearchWaitLabel;
        private Panel pnServerWait;
        private Label lbServerWait;
        private Label lbSearchWaitText;
        private PictureBox pictureBox3;
        private Panel pnCheckPopup;
        private Label lbCheckText;
        private Label lbCheckTitle;
        private Panel panel10;
        private Button btnCheckOK;
        private Button btnCheckCancel;
        /// <summary>
        /// Controls for the store pause panel: a list with up and down paging, stop-time labels and
        /// a select-all box.
        /// </summary>
        private Panel pnShopStop;
        private Button btnStopSet;
        private Button btnStopCancel;
        private Button btnStopClose;
        private Label lbStopTitle;
        private Panel panel17;
        private Panel pnShopStopDummy;
        private Label lbShopStart;
        private Label lbShopStop;
        private Panel panel16;
        private Panel pnStopList;
        private TableLayoutPanel tblShopStop;
        private Panel panel18;
        private Button btnStopListUp;
        private Button btnStopListDown;
        private TableLayoutPanel tblShopStopTime;
        private Label lbStopTime0;
        private Label lbStopTime1440;
        private Label lbStopTime360;
        private Label lbStopTime180;
        private Label lbStopTime60;
        private Label lbStopTime30;
        private Label lbStopTime10;
        private Panel panel21;
        private Panel panel22;
        private Panel pbShopStopSelectAll;
        private Label lbShopStopAll;

        /// <summary>
        /// 팝업 다이얼로그 뷰
        /// </summary>
        public PopUpScreen(LoginForm loginForm)
        {
            // The scaling assignments come after InitializeComponent, so any AutoScaleDimensions
            // or AutoScaleMode it sets are replaced by the values chosen here.
            InitializeComponent();
            this.InitialForm = loginForm;

            // This is an exact, case-sensitive string match. A value of "Dpi" selects DPI scaling,
            // while "dpi", null or any other value falls through to font-based scaling.
            if (MSingleton.ScaleMode == "Dpi")
            {
                // In Dpi mode, 96 is the baseline DPI that Windows Forms measures the current
                // screen against.
                this.AutoScaleDimensions = new SizeF(96F, 96F);
                this.AutoScaleMode = AutoScaleMode.Dpi;
            }
            else
            {
                // In Font mode, these dimensions are the design-time font size that scaling
                // compares against the current font.
                this.AutoScaleDimensions = new SizeF(7F, 12F);
                this.AutoScaleMode = AutoScaleMode.Font;
            }

            // 폼 종료시 부모 창 활성화
            this.FormClosed += PopUpScreen_FormClosed;
            // Setting DialogResult before the form is shown only sets its starting value; on a
            // modal form that is showing, any value other than None closes it.
            this.DialogResult = DialogResult.None; // DialogResult 초기화
        }

        /// <summary>
        /// 팝업 다이얼로그 뷰 (배달 팝업 화면)
        /// </summary>
        public PopUpScreen(LoginForm loginForm, int popUpScreen, WaitOrdering waitOrdering, int orderStatus, string jsonString, int bordNumber, StoreDetails storeDetails, string originInfo, PrinterAdd printerAdd, CMK055 orderJson, DCAndCoupon dCAndCoupon, int deliveryTime = 0)
            : this(loginForm)
        {
            // Stores every argument for later use by the chosen popup. Nulls are kept as given, so
            // a popup that does not need some of this context can be passed null for it.
            this._popup_screen = popUpScreen;
            this._cmk_055 = orderJson;
            this._wait_ordering = waitOrdering;
            this._order_status = orderStatus;
            this._json_string = jsonString;
            this._bord_number = bordNumber;
            this._store_details = storeDetails;
            this._origin_info = originInfo;
            this._printer_add = printerAdd;
            this._dc_and_coupon = dCAndCoupon;
            this._delivery_time = deliveryTime;
            // Repeats the value already set by the chained constructor, so DialogResult is None at
            // the end of either path.
            this.DialogResult = DialogResult.None; // DialogResult 초기화
        }
        /// <summary>
        /// 공통 팝업 다이얼로그
        /// </summary>
        public PopUpScreen(LoginForm loginForm, int popUpScreen, string text) : this(loginForm)
        {
            // CenterParent only takes effect if the form is shown some other way. ShowPopupOnBlack
            // and ShowCheckPopup both switch StartPosition to Manual before showing.
            this.StartPosition = FormStartPosition.CenterParent;
            this._popup_screen = popUpScreen;
            this._message_text = text;
            this.DialogResult = DialogResult.None; // DialogResult 초기화
        }

        public void ShowPopupOnBlack(Point location, Form parentForm, bool Form_Move) => ShowPopupOnBlack(location, null, parentForm, true);

        /// <summary>
        /// 위치에 검은 배경 보이고 에전 팝업을 보여주는 폼
        /// </summary>
        /// <param name="location"></param>
        /// <param name="size"></param>
        /// <param name="owner"></param>
        /// <param name="IsModal"></param>
        public void ShowPopupOnBlack(Point location, Size? size = null, Form owner = null, bool IsModal = true)
        {
            // Shows the form at the given position over a dimmed owner. The size argument is not
            // read in this method.
            try
            {
                // StartPosition must be Manual, or Windows Forms ignores the Location assigned on
                // the next line when the form is shown.
                StartPosition = FormStartPosition.Manual;
                Location = location;

                // The dimming form is created and shown before this form, so it lies beneath it.
                // It is disabled, so clicks that land on it do nothing.
                _transcParentForm = new TranscParentForm(owner);
                _transcParentForm.Enabled = false;
                _transcParentForm.Show();
                // With IsModal true, ShowDialog blocks until the form closes, and the caller can
                // then read DialogResult. Otherwise Show returns at once, and this method ends
                // while the popup stays open.
                if (IsModal == true)
                {
                    this.ShowDialog(owner);
                }
                else
                {
                    this.Show();
                }
            }
            catch (ObjectDisposedException ex)
            {
                _logger.Error("ShowPopupOnBlack 오류 발생", ex);
                _transcParentForm?.Dispose();
            }
            catch (Exception ex)
            {
                _logger.Error("ShowPopupOnBlack 예상치 못한 오류 발생", ex);
                _transcParentForm?.Dispose();
            }
        }

        /// <summary>
        /// 네이티브 메시지 박스 변경을 위한 함수
        /// </summary>
        /// <param name="title">제목 문구</param>
        /// <param name="text">메시지 문구</param>
        /// <param name="isOk">확인 버튼 존재 여부</param>
        /// <param name="isWarning">경고 여부</param>
        /// <param name="closeTimer">닫기 타이머</param>
        /// <param name="owner">부모폼</param>
        /// <param name="IsModal"></param>
        public void ShowCheckPopup(string title, string text, bool isOk, bool isWarning, int closeTimer, Form owner, bool IsModal = true)
        {
            // Same flow as ShowPopupOnBlack, except that the Check properties are filled from the
            // arguments first and the position comes from the owner.
            try
            {
                // The Check values are assigned before showing, so they are already in place when
                // the form starts to display.
                this.CheckTitle = title;
                this.CheckText = text;
                this.CheckOk = isOk;
                this.CheckWarning = isWarning;
                this.CheckCloseTime = closeTimer;
                StartPosition = FormStartPosition.Manual;
                // The owner is dereferenced here, before the dimming form exists. A null owner
                // throws NullReferenceException at this line; the general catch logs it, and
                // nothing is shown.
                Location = owner.Location;

                // Creating a new TranscParentForm replaces any reference kept from an earlier call
                // on this instance.
                _transcParentForm = new TranscParentForm(owner);
                _transcParentForm.Enabled = false;
                _transcParentForm.Show();
                // The modal branch blocks until the popup closes; the modeless branch returns at
                // once.
                if (IsModal == true)
                {
                    this.ShowDialog();
                }
                else
                {
                    this.Show();
                }
            }
            catch (ObjectDisposedException ex)
            {
                _logger.Error("ShowPopupOnBlack 오류 발생", ex);
                _transcParentForm?.Dispose();
            }
            catch (Exception ex)
            {
                _logger.Error("ShowPopupOnBlack 예상치 못한 오류 발생", ex);
                _transcParentForm?.Dispose();
            }
        }
    }
}
