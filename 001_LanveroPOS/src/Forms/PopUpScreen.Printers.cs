/*
 * PopUpScreen handlers of the printer screens: 7 add, 8 bill count, 9 port, 10 chit count, 11 baud rate, 18 rename.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Media;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Class;
using Lanvero.POS.Data;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;

namespace Lanvero.POS.Forms
{
    public partial class PopUpScreen : Form
    {
        // tbxPrinterName, printerRenameSet의 안내 문구
        private const string PrinterNameHint = "최대 8자 입력 가능";

        /// <summary>
        /// 입력한 프린터명 (비었거나 8자를 넘으면 안내하고 null)
        /// </summary>
        private string CheckPrinterName(TextBox textBox)
        {
            // The hint text counts as an empty entry, so a box that still shows "최대 8자 입력 가능" is
            // refused instead of being saved as a printer name. The trim runs before both length
            // checks. For example, "  Kitchen1 " trims to the 8 characters "Kitchen1" and passes,
            // while "Kitchen12" has 9 and is refused.
            string name = textBox.Text == PrinterNameHint ? "" : textBox.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show(this, "프린터명을 입력해주세요.");
                return null;
            }
            // The limit counts string characters, so 8 Hangul syllables pass the same way 8 Latin
            // letters do.
            if (name.Length > 8)
            {
                MessageBox.Show(this, "프린터명은 최대 8자까지 입력 가능합니다.");
                return null;
            }
            return name;
        }

        private void ClearPrinterNameHint(TextBox textBox)
        {
            // Text is cleared only while it still equals the hint, so a name the user already
            // typed survives a later click. The color switches from the hint color to the normal
            // dark text color.
            if (textBox.Text == PrinterNameHint)
            {
                textBox.Text = "";
                textBox.ForeColor = Color.FromArgb(31, 34, 45);
            }
        }

        /// <summary>
        /// 프린터 설정 저장 결과: 저장되면 selectedPrint에 반영하고 닫기
        /// </summary>
        private void SavePrinterSetting(bool saved, Action apply)
        {
            // On failure the popup stays open and `apply` is not run, so `selectedPrint` keeps the
            // values that are still stored. The in-memory printer is changed only after the DB
            // call reports success.
            if (!saved)
            {
                MessageBox.Show(this, "프린터 설정을 저장하지 못했습니다.");
                return;
            }
            apply();
            // OK tells whoever opened the popup that a printer setting changed.
            DialogResult = DialogResult.OK;
            Close();
        }

        // 7 printAddPop: add a printer
        private void button56_Click(object sender, EventArgs e)
        {
            // 저장
            string name = CheckPrinterName(tbxPrinterName);
            if (name == null)
            {
                // `CheckPrinterName` has already shown the reason, so the handler only stops here.
                return;
            }
            // A new printer starts with one chit copy and one bill copy. No port or connection
            // type is set here.
            if (!DBClient.Instance.AddPrint(new MPrint { Name = name, ChitCount = 1, BillCount = 1 }))
            {
                MessageBox.Show(this, "프린터를 추가하지 못했습니다.");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button57_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button55_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void textBox3_MouseDown(object sender, MouseEventArgs e)
        {
            // tbxPrinterName placeholder (not the textBox3 control of screen 21)
            ClearPrinterNameHint(tbxPrinterName);
        }

        // 8 bill_2Pop: bill (계산서) print count
        private void button26_Click(object sender, EventArgs e)
        {
            // 저장
            uint count = _bill_sel == null ? selectedPrint.BillCount : uint.Parse(_bill_sel);
            // If no count picture was clicked, `_bill_sel` is null and the current `BillCount` is
            // saved again unchanged. Otherwise the picked picture's Tag string is parsed, e.g. "3"
            // becomes 3. The lambda copies the value into `selectedPrint` only after
            // `SetBillCount` succeeds.
            SavePrinterSetting(DBClient.Instance.SetBillCount(selectedPrint, count), () => selectedPrint.BillCount = count);
        }

        private void button27_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button106_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void button25_Click(object sender, EventArgs e)
        {
            // page up
            panel12.Visible = true;
            // The count pictures span two pages, `panel11` and `panel12`, and each button shows
            // one page and hides the other.
            panel11.Visible = false;
        }

        private void button24_Click(object sender, EventArgs e)
        {
            // page down
            panel11.Visible = true;
            panel12.Visible = false;
        }

        // 9 printPortChoosePop: printer port / Windows printer
        private void button53_Click(object sender, EventArgs e)
        {
            // 저장: 시리얼 포트면 시리얼, 아니면 윈도우 프린터
            if (cbPrinters.SelectedItem == null)
            {
                // `label3`'s current text doubles as the warning shown when no entry is chosen.
                MessageBox.Show(this, label3.Text);
                return;
            }
            string port = cbPrinters.SelectedItem.ToString();
            // An entry that appears in the serial port list is stored as a Serial connection, and
            // any other entry (an installed Windows printer) as a Windows connection. If a printer
            // name equals a serial port name, it is taken as serial.
            var type = MPrintSetting.Instance.GetSerialPorts().Contains(port) ? ConnectionType.Serial : ConnectionType.Windows;
            // Only the field that belongs to the chosen connection type is written. The field of
            // the other type keeps its old value.
            SavePrinterSetting(DBClient.Instance.SetPort(selectedPrint, port, type), () =>
            {
                selectedPrint.ConnectionType = type;
                if (type == ConnectionType.Serial)
                {
                    selectedPrint.PrintSerial.Port = port;
                }
                else
                {
                    selectedPrint.PrintWindows.PrinterName = port;
                }
            });
        }

        private void button54_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button51_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            // pictureBox6, button49: open the port list (시리얼 포트와 설치된 프린터)
            cbPrinters.Items.Clear();
            // The list is rebuilt on each open, serial ports first and then installed printers, so
            // devices added since the last open appear. `DroppedDown` opens the list without a
            // second click.
            cbPrinters.Items.AddRange(MPrintSetting.Instance.GetSerialPorts());
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cbPrinters.Items.Add(printer);
            }
            cbPrinters.DroppedDown = true;
        }

        /// <summary>
        /// `SelectionChangeCommitted` is raised only for a user's choice, not for the `Items.Clear`
        /// in `pictureBox6_Click`, so `SelectedItem` is set here.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // cbPrinters
            label2.Text = cbPrinters.SelectedItem.ToString();
        }

        // 10 bilPop: chit (전표) print count
        private void button59_Click(object sender, EventArgs e)
        {
            // 저장
            uint count = _chit_sel == null ? selectedPrint.ChitCount : uint.Parse(_chit_sel);
            // This works the same as the bill count: a null `_chit_sel` re-saves the current
            // `ChitCount`, and otherwise the picked Tag is parsed. `selectedPrint` changes only
            // after `SetChitCount` succeeds.
            SavePrinterSetting(DBClient.Instance.SetChitCount(selectedPrint, count), () => selectedPrint.ChitCount = count);
        }

        private void button60_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button58_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void button62_Click(object sender, EventArgs e)
        {
            // page up
            panel8.Visible = true;
            // The chit count pictures also span two pages; `panel8` and `panel9` are never shown
            // together.
            panel9.Visible = false;
        }

        private void button61_Click(object sender, EventArgs e)
        {
            // page down
            panel9.Visible = true;
            panel8.Visible = false;
        }

        /// <summary>
        /// 장수 칸 (10 전표 _chits, 8 계산서 _bills): 빈 칸 그림마다 클릭 연결 (setPopupScreen)
        /// </summary>
        private void SetCountPictures()
        {
            // Both lists must be filled before any count picture is clicked, because
            // `pictureBox1_Click` decides chit versus bill by membership in `_chits`. Each list
            // holds eleven pictures, and the order follows the layout on screen.
            _chits.AddRange(new[] { pictureBox1, pictureBox2, pictureBox11, pictureBox26, pictureBox27, pictureBox28, pictureBox34, pictureBox33, pictureBox32, pictureBox31, pictureBox30 });
            _bills.AddRange(new[] { pictureBox44, pictureBox43, pictureBox42, pictureBox41, pictureBox40, pictureBox39, pictureBox38, pictureBox37, pictureBox36, pictureBox35, pictureBox29 });
            // `Skip(1)` leaves `pictureBox1` out of the loop, so this loop attaches the handler to
            // the other ten chit pictures and all eleven bill pictures.
            foreach (var picture in _chits.Skip(1).Concat(_bills))
            {
                picture.Click += pictureBox1_Click;
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // 빈 칸을 고르면 같은 자리의 선택 그림을 앞으로, Tag가 장수
            var picture = (PictureBox)sender;
            // Any picture not found in `_chits` is treated as a bill picture.
            var pictures = _chits.Contains(picture) ? _chits : _bills;
            // Bringing every blank picture of the list to the front first hides any earlier
            // selection. Then the one other `PictureBox` at exactly the same `Location` (the
            // selected image) is raised above the clicked one. `First` expects such a picture to
            // exist in the same parent.
            pictures.ForEach(x => x.BringToFront());
            picture.Parent.Controls.OfType<PictureBox>().First(x => x != picture && x.Location == picture.Location).BringToFront();
            if (pictures == _chits)
            {
                // The Tag holds the count as text, which stays a string until the save handler
                // parses it. Clicking again simply overwrites the choice.
                _chit_sel = picture.Tag.ToString();
            }
            else
            {
                _bill_sel = picture.Tag.ToString();
            }
        }

        // 11 boardratePop: baud rate (radioButton1-14 in groupBox1; panel13 hidden), wired in InitializePrinterAndPromotionPanels
        private void button109_Click(object sender, EventArgs e)
        {
            // 저장: checked radio button's Tag → SelectedBaudrate / selectedPrint
            SelectedBaudrate = groupBox1.Controls.OfType<RadioButton>().First(x => x.Checked).Tag.ToString().ToInteger();
            // The checked radio button's Tag, e.g. "9600", has just become `SelectedBaudrate`
            // through `ToInteger`, and the same value is cast to uint for both the DB and
            // `PrintSerial.BaudRate`. `First` needs one checked radio button inside `groupBox1`.
            SavePrinterSetting(DBClient.Instance.SetBaudrate(selectedPrint, (uint)SelectedBaudrate), () => selectedPrint.PrintSerial.BaudRate = (uint)SelectedBaudrate);
        }

        private void button110_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button111_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void button108_Click(object sender, EventArgs e)
        {
            // scroll groupBox1 up inside panel14
            groupBox1.Top = Math.Min(0, groupBox1.Top + panel14.Height);
        }

        private void button107_Click(object sender, EventArgs e)
        {
            // scroll groupBox1 down inside panel14
            groupBox1.Top = Math.Max(panel14.Height - groupBox1.Height, groupBox1.Top - panel14.Height);
        }

        private void pictureBox45_Click(object sender, EventArgs e)
        {
            // pictureBox45-49 of panel13; Tag is the baud rate (the radio button of that rate is checked with it)
            string baudrate = ((PictureBox)sender).Tag.ToString();
            // Both the field and the matching radio button are set, so a later save reads the same
            // rate back from the checked radio button. Checking one radio button in `groupBox1`
            // unchecks the others.
            SelectedBaudrate = baudrate.ToInteger();
            // `First` compares Tag strings, so the picture's Tag must match one radio button's Tag
            // exactly.
            groupBox1.Controls.OfType<RadioButton>().First(x => x.Tag.ToString() == baudrate).Checked = true;
        }

        // 18 printerRenamePop: rename a printer, wired in InitializePrinterAndPromotionPanels
        private void button114_Click(object sender, EventArgs e)
        {
            // 저장: printerRenameSet → selectedPrint.Name, ReturnPrinterName
            string name = CheckPrinterName(printerRenameSet);
            if (name == null)
            {
                return;
            }
            // `UpdatePrintName` finds the printer by its old name, so `selectedPrint.Name` is
            // changed only after the update succeeds. `ReturnPrinterName` receives the same new
            // name for the caller.
            SavePrinterSetting(DBClient.Instance.UpdatePrintName(selectedPrint.Name, name), () => selectedPrint.Name = ReturnPrinterName = name);
        }

        private void button115_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button113_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void printerRenameSet_MouseDown(object sender, MouseEventArgs e)
        {
            // placeholder
            ClearPrinterNameHint(printerRenameSet);
        }
    }
}
