/*
 * Shows and edits one receipt printer's settings, held as an MPrint in the shared
 * MPrint.PrintList. setPrinter fills the labels from that object and shows the control, or hides
 * it when given null, as the constructor does. Each later handler finds the printer again by
 * matching pName.Text against PrintList, so the displayed name is the key that ties every click to
 * its data. The change buttons open a PopUpScreen on that printer and refresh one label on OK. The
 * image toggles write flags through DBClient. The two font combos pick one of six font-size
 * fields, show its value and save it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Lanvero.POS.Class;
using Lanvero.POS.Data;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using POS;
using log4net;

namespace Lanvero.POS.Controls
{
    public partial class PrinterAdd : UserControl
    {
        private ILog _logger = LogManager.GetLogger(typeof(PrinterAdd));
        /// <summary>
        /// The printer last passed to setPrinter; handlers look the printer up again by name rather
        /// than reading this field.
        /// </summary>
        private MPrint print;
        SerialPort _serial_port = new SerialPort();

        /// <summary>
        /// Supplies the owner and base screen position for every PopUpScreen this control opens, so
        /// it must be set before any change button is clicked.
        /// </summary>
        public LoginForm InitialForm { get; set; }
        /// <summary>
        /// Told about a rename so it can relabel its printer button from the old name to the new
        /// one.
        /// </summary>
        public WaitOrdering WaitOrdering { get; set; }

        public PrinterAdd(LoginForm loginForm, WaitOrdering waitOrdering)
        {
            InitializeComponent();

            InitialForm = loginForm;
            WaitOrdering = waitOrdering;

            // The scaling mode is chosen after InitializeComponent. Dpi mode scales against a 96
            // DPI baseline; otherwise font mode uses a 7x12 font size as the baseline.
            if (MSingleton.ScaleMode == "Dpi" )
            {
                AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                AutoScaleMode = AutoScaleMode.Dpi;
            }
            else
            {
                AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
                AutoScaleMode = AutoScaleMode.Font;
            }

            // Called with no printer, so the control starts hidden until a caller passes a real
            // MPrint.
            setPrinter();
        }

        /// <summary>
        /// Runs after the constructor, so the combo lists below are empty when the constructor's
        /// setPrinter call runs; the title handler then falls back to its default section.
        /// </summary>
        private void PrinterAdd_Load(object sender, EventArgs e)
        {
            label145.Font = MSystemFont.nfont_m_14;
            label146.Font = MSystemFont.nfont_m_14;
            lbFontTitle.Font = MSystemFont.nfont_m_14;
            lbFontSize.Font = MSystemFont.nfont_m_14;
            cbPrinters.Font = MSystemFont.nfont_m_14;
            comboBox2.Font = MSystemFont.nfont_m_14;
            cbxFontTitle.Font = MSystemFont.nfont_m_14;
            cbxFontSize.Font = MSystemFont.nfont_m_14;
            pName.Font = MSystemFont.nfont_m_14;
            pChit.Font = MSystemFont.nfont_m_14;
            pBill.Font = MSystemFont.nfont_m_14;
            pBoudRate.Font = MSystemFont.nfont_m_14;
            pPort.Font = MSystemFont.nfont_m_14;
            button143.Font = MSystemFont.nfont_m_16;
            button144.Font = MSystemFont.nfont_m_16;
            button145.Font = MSystemFont.nfont_m_16;
            button146.Font = MSystemFont.nfont_m_16;
            button147.Font = MSystemFont.nfont_m_16;
            button152.Font = MSystemFont.nfont_m_16;

            // cbPrinters and comboBox2 and their labels are set invisible in the designer, so
            // these lists fill controls the user does not see.
            cbPrinters.Items.Add("배달");

            comboBox2.Items.Add("전표");
            comboBox2.Items.Add("계산서");

            // These six entries must match the case labels in
            // cbxFontTitle_SelectionChangeCommitted and cbxFontSize_SelectionChangeCommitted
            // exactly, or a pick maps to no font field.
            cbxFontTitle.Items.Add("제목");
            cbxFontTitle.Items.Add("주소");
            cbxFontTitle.Items.Add("연락처");
            cbxFontTitle.Items.Add("요청사항");
            cbxFontTitle.Items.Add("메뉴");
            cbxFontTitle.Items.Add("옵션");

            // Order matches stored values 1, 2 and 3 in GetFontSizeValue and in the display switch
            // of the title handler.
            cbxFontSize.Items.Add("작게");
            cbxFontSize.Items.Add("기본");
            cbxFontSize.Items.Add("크게");
        }

        /// <summary>
        /// Null hides the whole control and leaves the previous printer's labels and the print
        /// field as they were.
        /// </summary>
        public void setPrinter(MPrint print = null)
        {
            if (print == null)
            {
                this.Visible = false;
                return ;
            }
            this.print = print;
            this.Visible = true;

            pName.Text = this.print.Name;
            // Concatenating with an empty string turns the count into plain digits, for example 2
            // becomes "2"; the unit suffix in the designer text is replaced.
            pChit.Text = this.print.ChitCount + "";
            pBill.Text = this.print.BillCount + "";
            // pOriginPrint sits in front of pictureBox2 at the same spot, and pStoreInfoPrint in
            // front of pictureBox4, because each was added to the panel first. Hiding the front
            // image reveals the one behind, so the pair acts as an on/off switch.
            pOriginPrint.Visible = this.print.PrintOrigin;
            pStoreInfoPrint.Visible = this.print.PrintStoreDetail;
            pBoudRate.Text = this.print.PrintSerial.BaudRate.ToString() ;
            // The label shows the COM port for a serial printer and the Windows printer name for
            // any other connection type.
            pPort.Text = (this.print.ConnectionType == ConnectionType.Serial ? this.print.PrintSerial.Port : this.print.PrintWindows.PrinterName);
            
            // Resets to the first section before refreshing the size label. If cbxFontTitle still
            // holds an earlier selection, the handler puts that selection back over this reset
            // text.
            lbFontTitle.Text = "제목";
            cbxFontTitle_SelectionChangeCommitted(null, null);
        }

        /// <summary>
        /// Renames the printer. The previous name is captured first because pName.Text is the
        /// lookup key and WaitOrdering needs the old name to find its button.
        /// </summary>
        private void button143_Click(object sender, EventArgs e)
        {
            MPrint select = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
            string prev = select.Name;

            PopUpScreen popup = new PopUpScreen(InitialForm, (int)COMMON.PopUp_Load_Type.PRINTER_ARRANGEMENT, null, 0, null, -1, null, null, this, null, null, 0);
            Point baseLocation = new Point(InitialForm.BaseFormLocation.X, InitialForm.BaseFormLocation.Y);
            popup.selectedPrint = select;
            // DialogResult is read right after this call returns, so the popup has finished by
            // then.
            popup.ShowPopupOnBlack(baseLocation, parentForm: this.ParentForm, Form_Move: true);
            if (popup.DialogResult == DialogResult.OK)
            {
                // Reads the name back from the same MPrint object given to the popup, keeping
                // pName in step so later name lookups still find this printer.
                pName.Text = select.Name;
                WaitOrdering.ChangePrinterButtonText(prev, pName.Text);
            }
        }

        /// <summary>
        /// Turns the PrintOrigin flag off. The in-memory flag and the image change only when
        /// SetPrintOrigin reports success, so a failed write leaves the display matching what was
        /// stored before.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            MPrint print = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
            if (print != null && DBClient.Instance.SetPrintOrigin(print, false))
            {
                print.PrintOrigin = false;
                pOriginPrint.Visible = false;
            }
        }

        /// <summary>
        /// Turns PrintOrigin on; this image is only clickable while pOriginPrint is hidden in front
        /// of it.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            MPrint print = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
            if (print != null && DBClient.Instance.SetPrintOrigin(print, true))
            {
                print.PrintOrigin = true;
                pOriginPrint.Visible = true;
            }
        }

        /// <summary>
        /// Turns PrintStoreDetail off, updating memory and the image only when the DBClient write
        /// returns true.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            MPrint print = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
            if (print != null && DBClient.Instance.SetPrintStoreDetail(print, false))
            {
                print.PrintStoreDetail = false;
                pStoreInfoPrint.Visible = false;
            }
        }

        /// <summary>
        /// Turns PrintStoreDetail on; reachable only while pStoreInfoPrint is hidden, since that
        /// image covers this one.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
            MPrint print = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
            if (print != null && DBClient.Instance.SetPrintStoreDetail(print, true))
            {
                print.PrintStoreDetail = true;
                pStoreInfoPrint.Visible = true;
            }
        }

        /// <summary>
        /// Each change button follows the same steps: open a typed popup on the printer found by
        /// name, then, on OK, read the new value back from that object into the label.
        /// </summary>
        private void btSlipPaper_Click(object sender, EventArgs e)
        {
            PopUpScreen popup = new PopUpScreen(InitialForm, (int)COMMON.PopUp_Load_Type.PRINTER_CHIT_COUNT, null, 0, null, -1, null, null, this, null, null, 0);
            popup.selectedPrint = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
            Point baseLocation = new Point(InitialForm.BaseFormLocation.X, InitialForm.BaseFormLocation.Y);
            popup.ShowPopupOnBlack(baseLocation, parentForm: this.ParentForm, Form_Move: true);

            if (popup.DialogResult == DialogResult.OK)
            {
                pChit.Text = popup.selectedPrint.ChitCount + "";
            }
        }

        private void btBillSheet_Click(object sender, EventArgs e)
        {
            PopUpScreen popup = new PopUpScreen(InitialForm, (int)COMMON.PopUp_Load_Type.PRINTER_BILL_COUNT, null, 0, null, -1, null, null, this, null, null, 0);
            popup.selectedPrint = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
            Point baseLocation = new Point(InitialForm.BaseFormLocation.X, InitialForm.BaseFormLocation.Y);
            popup.ShowPopupOnBlack(baseLocation, parentForm: this.ParentForm, Form_Move: true);

            if (popup.DialogResult == DialogResult.OK)
            {
                pBill.Text = popup.selectedPrint.BillCount + "";
            }
        }

        private void btBaudRate_Click(object sender, EventArgs e)
        {
            PopUpScreen popup = new PopUpScreen(InitialForm, (int)COMMON.PopUp_Load_Type.PRINTER_BAUD_RATE, null, 0, null, -1, null, null, this, null, null, 0);
            popup.selectedPrint = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
            Point baseLocation = new Point(InitialForm.BaseFormLocation.X, InitialForm.BaseFormLocation.Y);
            popup.ShowPopupOnBlack(baseLocation, parentForm: this.ParentForm, Form_Move: true);

            if (popup.DialogResult == DialogResult.OK)
            {
                // The baud rate is read from PrintSerial whatever the connection type, as
                // setPrinter also does.
                pBoudRate.Text = popup.selectedPrint.PrintSerial.BaudRate.ToString();
            }
        }

        private void btPrinterPort_Click(object sender, EventArgs e)
        {
            PopUpScreen popup = new PopUpScreen(InitialForm, (int)COMMON.PopUp_Load_Type.PRINTER_PORT, null, 0, null, -1, null, null, this, null, null, 0);
            MPrint popUpPrint = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
            Point baseLocation = new Point(InitialForm.BaseFormLocation.X, InitialForm.BaseFormLocation.Y);
            popup.selectedPrint = popUpPrint;
            popup.ShowPopupOnBlack(baseLocation, parentForm: this.ParentForm, Form_Move: true);

            if (popup.DialogResult == DialogResult.OK)
            {
                // Re-evaluated after the popup because the popup may switch the connection type,
                // which decides whether the port or the Windows printer name is shown.
                pPort.Text = popUpPrint.ConnectionType == ConnectionType.Serial ? popUpPrint.PrintSerial.Port : popUpPrint.PrintWindows.PrinterName;
            }

        }


        private void ProvideContent(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            int x = 0;
            int y = 0;

            int lineHeight = 20;

            g.DrawString("Welcome To 해오름상점", new Font("Courier New", 8), new SolidBrush(Color.Black), x, y + lineHeight);
            lineHeight += 20;
            g.DrawString("Ticket No:4525554654545", new Font("Courier New", 14), new SolidBrush(Color.Black), x, y + lineHeight);
            lineHeight += 20;
            g.DrawString("Ticket Date :21/12/215", new Font("Courier New", 14), new SolidBrush(Color.Black), x, y + lineHeight);
            lineHeight += 20;
            string separator = "------------------------------------------";
            g.DrawString(separator, new Font("Courier New", 14), new SolidBrush(Color.Black), x, y + lineHeight);
            lineHeight += 20;
            string totalAmount = "Total Amount to Pay = 2566";
            lineHeight += 20;
            separator = "------------------------------------------";
            g.DrawString(separator, new Font("Courier New", 14), new SolidBrush(Color.Black), x, y + lineHeight);
            lineHeight += 20;
            g.DrawString(totalAmount, new Font("Courier New", 14), new SolidBrush(Color.Black), x, y + lineHeight);
        }

        /// <summary>
        /// Prints a test page through MPrintSetting, choosing serial or Windows output from the
        /// printer's connection type.
        /// </summary>
        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            try
            {
                MPrint select = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
                if (select == null)
                {
                    // Reached when pName no longer matches any entry in PrintList.
                    MessageBox.Show("프린터를 선택해주세요.", "프린터 선택 필요", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // MPrintSetting의 테스트 메서드 사용
                if (select.ConnectionType == ConnectionType.Serial)
                {
                    // 시리얼 프린터 테스트
                    Class.MPrintSetting.Instance.TestSerialPrint(select);
                }
                else if (select.ConnectionType == ConnectionType.Windows)
                {
                    // 윈도우 프린터 테스트
                    Class.MPrintSetting.Instance.TestWindowsPrint(select);
                }
                else
                {
                    // 시리얼 포트 목록에 있으면 시리얼로, 없으면 윈도우로 시도
                    
                    string[] serialPorts = Class.MPrintSetting.Instance.GetSerialPorts();
                    // For any other connection type, the saved serial port is tried first; it
                    // counts only if the system currently lists that port.
                    if (serialPorts.Contains(select.PrintSerial.Port))
                    {
                        Class.MPrintSetting.Instance.TestSerialPrint(select);
                    }
                    else
                    {
                        // 설치된 프린터 확인
                        ArrayList printers = new ArrayList(PrinterSettings.InstalledPrinters);
                        // The Windows path runs only if the saved printer name exactly equals an
                        // installed printer. If neither the port nor the name matches, nothing is
                        // printed and no message is shown.
                        foreach (string printerName in printers)
                        {
                            if (select.PrintWindows.PrinterName == printerName)
                            {
                                Class.MPrintSetting.Instance.TestWindowsPrint(select);
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure from either test path is logged with the exception and shown to the
                // user with its message, so the click never throws out of the handler.
                _logger.Error("프린터 테스트 오류: ", ex);
                MessageBox.Show($"프린터 테스트 중 오류가 발생했습니다.\r\n\r\n오류: {ex.Message}",
                    "테스트 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GetMenu()
        {
            _serial_port.Write(MPrinterHelper.AlignCenter);
            _serial_port.Write("==========================================");
            _serial_port.Write("T E S T                입니다 ");
            _serial_port.Write(MPrinterHelper.LineFeed);
            _serial_port.Write("T E S T                입니다 ");
            _serial_port.Write(MPrinterHelper.LineFeed);
            _serial_port.Write("T E S T                입니다 ");
            _serial_port.Write(MPrinterHelper.LineFeed);
            _serial_port.Write("==========================================");
            _serial_port.Write(MPrinterHelper.LineFeed);
            // 폰트사이즈변경
            _serial_port.Write(MPrinterHelper.ConvertFontSize(1, 2));
            _serial_port.Write("TEST                  합계금액");
        }

        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Copies the choice onto the label that covers the combo, since the label is what the
            // user sees.
            label145.Text = cbPrinters.SelectedItem.ToString();
        }

        private void comboBox2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            label146.Text = comboBox2.SelectedItem.ToString();
        }

        /// <summary>
        /// Picks which printed section's font size is being edited and shows that section's stored
        /// size in lbFontSize. setPrinter also calls it with null arguments to refresh the display
        /// for a newly shown printer.
        /// </summary>
        private void cbxFontTitle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // With no selection, as when the list is still empty, this falls back to the first
                // section name.
                string selectedTitle = cbxFontTitle.SelectedItem?.ToString() ?? "제목";

                if (MStringHelper.IsNullOrEmpty(selectedTitle))
                {
                    lbFontTitle.Text = "제목";
                }
                else
                {
                    lbFontTitle.Text = selectedTitle;
                }

                string columnName = "";
                // The section name is turned into a column name and then switched on again below,
                // so a new section needs an entry in both switches.
                switch (lbFontTitle.Text)
                {
                    case "제목":
                        columnName = "p_title_font_size";
                        break;
                    case "주소":
                        columnName = "p_address_font_size";
                        break;
                    case "연락처":
                        columnName = "p_tell_font_size";
                        break;
                    case "요청사항":
                        columnName = "p_request_font_size";
                        break;
                    case "메뉴":
                        columnName = "p_menu_font_size";
                        break;
                    case "옵션":
                        columnName = "p_option_font_size";
                        break;
                }

                // 프린터 정보 가져오기
                MPrint selectedPrinter = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
                // No matching printer leaves lbFontSize showing its old text.
                if (selectedPrinter != null)
                {
                    uint currentFontSize = 0;
                    Label targetLabel = null;

                    switch (columnName)
                    {
                        case "p_title_font_size":
                            currentFontSize = selectedPrinter.TitleFontSize;
                            targetLabel = lbFontSize;
                            break;
                        case "p_address_font_size":
                            currentFontSize = selectedPrinter.AddressFontSize;
                            targetLabel = lbFontSize;
                            break;
                        case "p_tell_font_size":
                            currentFontSize = selectedPrinter.PhoneNumberFontSize;
                            targetLabel = lbFontSize;
                            break;
                        case "p_request_font_size":
                            currentFontSize = selectedPrinter.RequestFontSize;
                            targetLabel = lbFontSize;
                            break;
                        case "p_menu_font_size":
                            currentFontSize = selectedPrinter.MenuFontSize;
                            targetLabel = lbFontSize;
                            break;
                        case "p_option_font_size":
                            currentFontSize = selectedPrinter.OptionFontSize;
                            targetLabel = lbFontSize;
                            break;
                        default:
                            // Reached only when the section name matched no case above and
                            // columnName stayed empty.
                            return;
                    }

                    // Stored values map 1, 2, 3 to the three size names; any other stored value,
                    // such as 0, leaves the label unchanged.
                    if (currentFontSize == 1)
                    {
                        targetLabel.Text = "작게";
                    }
                    else if (currentFontSize == 2)
                    {
                        targetLabel.Text = "기본";
                    }
                    else if (currentFontSize == 3)
                    {
                        targetLabel.Text = "크게";
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("폰트 타이틀 변경 오류: ", ex);
            }
        }

        /// <summary>
        /// Writes the chosen size into the field for the section shown in lbFontTitle and saves the
        /// printer's settings. For example, picking the third size while the address section is
        /// shown gives "3", so AddressFontSize becomes 3 before SaveUserPrinterSettings runs.
        /// </summary>
        private void cbxFontSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                lbFontSize.Text = cbxFontSize.SelectedItem.ToString();
                string selectedFontSize = GetFontSizeValue(lbFontSize.Text);

                // 현재 프린터의 폰트 설정 업데이트
                MPrint selectedPrinter = MPrint.PrintList.FirstOrDefault(x => x.Name == pName.Text);
                if (selectedPrinter != null)
                {
                    // A zero from the conversion is raised to 1, so the stored size is never 0
                    // through this path.
                    int fontSizeValue = selectedFontSize.ToInteger() == 0 ? 1 : selectedFontSize.ToInteger();

                    // 선택된 폰트 타입에 따라 적절한 필드 업데이트
                    switch (lbFontTitle.Text)
                    {
                        case "제목":
                            selectedPrinter.TitleFontSize = (uint)fontSizeValue;
                            DBClient.Instance.SaveUserPrinterSettings(selectedPrinter);
                            break;
                        case "주소":
                            selectedPrinter.AddressFontSize = (uint)fontSizeValue;
                            DBClient.Instance.SaveUserPrinterSettings(selectedPrinter);
                            break;
                        case "연락처":
                            selectedPrinter.PhoneNumberFontSize = (uint)fontSizeValue;
                            DBClient.Instance.SaveUserPrinterSettings(selectedPrinter);
                            break;
                        case "요청사항":
                            selectedPrinter.RequestFontSize = (uint)fontSizeValue;
                            DBClient.Instance.SaveUserPrinterSettings(selectedPrinter);
                            break;
                        case "메뉴":
                            selectedPrinter.MenuFontSize = (uint)fontSizeValue;
                            DBClient.Instance.SaveUserPrinterSettings(selectedPrinter);
                            break;
                        case "옵션":
                            selectedPrinter.OptionFontSize = (uint)fontSizeValue;
                            DBClient.Instance.SaveUserPrinterSettings(selectedPrinter);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("폰트 크기 변경 오류: ", ex);
            }
        }

        /// <summary>
        /// Turns a size name into the stored value as text; an unknown name maps to "1", the same
        /// as the smallest size.
        /// </summary>
        private string GetFontSizeValue(string fontSizeText)
        {
            switch (fontSizeText)
            {
                case "작게":
                    return "1";
                case "기본":
                    return "2";
                case "크게":
                    return "3";
                default:
                    return "1";
            }
        }

        private string GetColumnName(string titleName)
        {
            switch (titleName)
            {
                case "제목":
                    return "p_title_font_size";
                case "주소":
                    return "p_address_font_size";
                case "연락처":
                    return "p_tell_font_size";
                case "요청사항":
                    return "p_request_font_size";
                case "메뉴":
                    return "p_menu_font_size";
                case "옵션":
                    return "p_option_font_size";
                default:
                    return "p_title_font_size";
            }
        }

        /// <summary>
        /// The label, arrow button and background image over each combo all route here, so clicking
        /// anywhere on the composite opens the hidden-looking drop-down.
        /// </summary>
        private void label145_Click_1(object sender, EventArgs e)
        {
            cbPrinters.DroppedDown = true;
        }

        private void label146_Click_1(object sender, EventArgs e)
        {
            comboBox2.DroppedDown = true;
        }

        /// <summary>
        /// Opens the section list; the label sits in front of cbxFontTitle because it was added to
        /// the panel before it.
        /// </summary>
        private void fontTitleDropDown_Click(object sender, EventArgs e)
        {
            cbxFontTitle.DroppedDown = true;
        }

        /// <summary>
        /// Opens the size list; a committed pick then runs cbxFontSize_SelectionChangeCommitted,
        /// which saves at once.
        /// </summary>
        private void fontSizeDropDown_Click(object sender, EventArgs e)
        {
            cbxFontSize.DroppedDown = true;
        }
    }
}
