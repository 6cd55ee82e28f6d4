/*
 * PopUpScreen handlers of the promotion, cashback, board, CS and update screens: 13, 14, 16/37/38, 17, 21, 22, 23/24, 30, 31, 32/33, 99.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Class;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Helper;
using ICSharpCode.SharpZipLib.Zip;
using log4net.Appender;

namespace Lanvero.POS.Forms
{
    public partial class PopUpScreen : Form
    {
        // 13 statementStampPop: stamp history
        private void button71_Click(object sender, EventArgs e)
        {
            // 확인: DCAndCoupon이 다시 조회
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button69_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void button72_Click(object sender, EventArgs e)
        {
            // up
            _stemp_list_location = ScrollList(panel1, _stemp_list_location, -240);
        }

        private void button70_Click(object sender, EventArgs e)
        {
            // down
            _stemp_list_location = ScrollList(panel1, _stemp_list_location, 240);
        }

        private void button81_Click(object sender, EventArgs e)
        {
            // 상태: 앞 클릭에서 CLICK_TIMEOUT_SECONDS 안에 REQUIRED_CLICKS번 누르면 CS 관리자(99)
            _csClickCount = (DateTime.Now - _lastCsClickTime).TotalSeconds <= CLICK_TIMEOUT_SECONDS ? _csClickCount + 1 : 1;
            // The count restarts at 1 when more than `CLICK_TIMEOUT_SECONDS` have passed since the
            // previous click. The time is stored after the comparison, so each click is measured
            // from the one before it.
            _lastCsClickTime = DateTime.Now;
            if (_csClickCount < REQUIRED_CLICKS)
            {
                return;
            }

            // The counter resets before the CS screen opens, so the next series of clicks starts
            // from zero.
            _csClickCount = 0;
            // Screen code 99 is the CS manager panel handled by `btnCSExport_Click` and
            // `btnLogFolderOpen_Click`, shown over this popup.
            new PopUpScreen(InitialForm, 99, _wait_ordering, -1, "", -1, null, "", null, null, null, 0).ShowPopupOnBlack(Location, Size, this, true);
        }

        private async Task checkStempList()
        {
            // 매장의 스탬프(cmk038 list): 발행일, 발행 도장 수, 환급 도장 수, 달성회원, 상태 (진행 중인 것은 cmk039 view로 확인)
            tableLayoutPanel5.Controls.Clear();
            var response = await MSingleton.ApiRequest.cmk038_stemp_list(_dc_and_coupon.Shop.Index);
            // A null list is treated as empty, so no rows are added and no error is raised.
            foreach (var stemp in response.data.list ?? new List<CMK038.List>())
            {
                // Only stamps with `sts_status` "1" make the extra `cmk039` request, because `&&`
                // short-circuits. All other stamps show "종료". The requests run one after another,
                // one per stamp.
                bool isRunning = stemp.sts_status == "1" && (await MSingleton.ApiRequest.cmk039_stemp_view(stemp.sts_idx)).data.resultCode == "1";
                // Only the part of `sts_regdate` before the first space is shown, followed by "
                // ~". The five cells follow the order of the header columns.
                tableLayoutPanel5.Controls.Add(HistoryRow(Cell(stemp.sts_regdate.Split(' ')[0] + " ~"), Cell(stemp.sts_publication_cnt), Cell(stemp.sts_use_cnt), Cell(stemp.cnt), Cell(isRunning ? "진행 중" : "종료")));
            }
        }

        // 14 statementCoupon: coupon history
        private void button100_Click(object sender, EventArgs e)
        {
            // 확인: DCAndCoupon이 다시 조회 (내역에서 취소한 것)
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button97_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void button101_Click(object sender, EventArgs e)
        {
            // up
            _coupon_list_location = ScrollList(panel5, _coupon_list_location, -240);
        }

        private void button99_Click(object sender, EventArgs e)
        {
            // down
            _coupon_list_location = ScrollList(panel5, _coupon_list_location, 240);
        }

        private async Task checkCouponList()
        {
            // 매장의 쿠폰(cmk025)마다 현황(cmk037 view): 유효기간, 발행, 사용, 할인금액, 상태 (발급 중이면 발급 취소, cmk037 cancel)
            tableLayoutPanel3.Controls.Clear();
            // The shop index is captured once so that every cancel button created below uses the
            // same index.
            string sp_idx = _dc_and_coupon.Shop.Index;
            var response = await MSingleton.ApiRequest.cmk025_myhome_discount_management(sp_idx);
            foreach (var item in response.data.data?.coupon_list ?? new List<CMK025.CouponList>())
            {
                // A null view result becomes an empty `CMK037.Data`, so that coupon shows blank
                // cells and the "발급 취소됨" state instead of stopping the loop.
                var coupon = (await MSingleton.ApiRequest.cmk037_coupon_view(sp_idx, item.cp_idx)).data.data ?? new CMK037.Data();
                Control state = Cell("발급 취소됨");
                if (coupon.cp_use == "Y")
                {
                    // Only coupons with `cp_use` "Y" get a cancel button.
                    state = new Button { Text = "발급 중 (취소)", FlatStyle = FlatStyle.Flat, Font = MSystemFont.nfont_m_12, Cursor = Cursors.Hand };
                    // The lambda captures this loop's `item`, so each button cancels its own
                    // coupon. It then rebuilds the whole table, which also removes the old
                    // buttons.
                    state.Click += async (s, e) =>
                    {
                        MessageBox.Show(this, (await MSingleton.ApiRequest.cmk037_coupon_cancel(sp_idx, item.cp_idx)).data.resultMsg);
                        await checkCouponList();
                    };
                }
                // The price goes through `ToInteger` and n0 formatting, e.g. "15000" becomes
                // "15,000원". A missing end date passes null to `Cell`.
                tableLayoutPanel3.Controls.Add(HistoryRow(Cell(coupon.cp_e_date?.Split(' ')[0]), Cell(coupon.cp_make_max), Cell(coupon.cp_use_cnt), Cell($"{coupon.cp_price.ToInteger():n0}원"), state));
            }
        }

        /// <summary>
        /// 쿠폰, 스탬프 내역의 한 줄: 머리글 버튼(98, 98, 98, 98, 130)과 같은 칸
        /// </summary>
        private static Panel HistoryRow(params Control[] cells)
        {
            var row = new Panel { Size = new Size(525, 48), Margin = new Padding(0, 0, 0, 1) };
            // `x` advances by the width just set on the cell plus a 1-pixel gap. Cells 0–3 are 98
            // wide and cell 4 is 130 wide, so the cells start at x = 0, 99, 198, 297 and 396.
            // Cells past index 4 would again be 98 wide.
            for (int i = 0, x = 0; i < cells.Length; x += cells[i].Width + 1, i++)
            {
                cells[i].Bounds = new Rectangle(x, 0, i == 4 ? 130 : 98, 48);
                row.Controls.Add(cells[i]);
            }
            return row;
        }

        private static Label Cell(string text) => new Label { Text = text, TextAlign = ContentAlignment.MiddleCenter, Font = MSystemFont.nfont_m_12, BackColor = Color.FromArgb(247, 247, 248) };

        /// <summary>
        /// 목록을 위(-), 아래(+)로 옮기고 새 위치를 돌려줍니다.
        /// </summary>
        private static int ScrollList(Panel panel, int location, int step)
        {
            // `AutoScroll` is switched on so that `DisplayRectangle` reports the full content
            // height used in the clamp.
            panel.AutoScroll = true;
            // The position is clamped between 0 and the content height minus the visible height.
            // For example, with content of 1000 and a client height of 400, the limit is 600: 480
            // + 240 gives 600, and 120 − 240 gives 0.
            location = Math.Max(0, Math.Min(location + step, panel.DisplayRectangle.Height - panel.ClientSize.Height));
            // `AutoScrollPosition` is set with positive values but reads back negative, so the
            // method returns its own tracked location instead of reading the property.
            panel.AutoScrollPosition = new Point(0, location);
            return location;
        }

        // 16/37/38 noticePostPop: notice, news and tip boards (34/35 reuse it for the cashback pages)
        private void button88_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void button86_Click(object sender, EventArgs e)
        {
            // up
            _location_bord = ScrollList(panel2, _location_bord, -400);
        }

        private void button85_Click(object sender, EventArgs e)
        {
            // down
            _location_bord = ScrollList(panel2, _location_bord, 400);
        }

        private async void setBoardPost(BoardType type)
        {
            // 16 공지사항, 17 업데이트 소식, 37 새소식, 38 사용 팁
            label5.Text = new[] { "", "새소식", "사용 팁", "공지사항", "업데이트 소식" }[(int)type];
            // The title comes from the enum's integer value, where index 0 gives an empty title.
            // Update posts go to `tableLayoutPanel4` (screen 17), and every other type goes to
            // `tableLayoutPanel2`.
            ShowPosts(type == BoardType.Update ? tableLayoutPanel4 : tableLayoutPanel2, await LoadBoard(type));
        }

        /// <summary>
        /// 게시판(cmk014)이 바뀌었을 때만(CheckBoardList) 다시 받아(GetBoardList) 그 글 목록을 돌려줍니다.
        /// </summary>
        private static async Task<List<info>> LoadBoard(BoardType type)
        {
            // The posts are cached in `Board`. They are downloaded again only when
            // `CheckBoardList` reports a change, and otherwise the cached list is returned.
            if (await Board.CheckBoardList(type))
            {
                await Board.GetBoardList(type);
            }
            // Any type other than New, Tip or Notice falls through to `UpdateBoardList`.
            return type == BoardType.New ? Board.NewsBoardList : type == BoardType.Tip ? Board.TipBoardList : type == BoardType.Notice ? Board.NoticeBoardList : Board.UpdateBoardList;
        }

        /// <summary>
        /// 게시글마다 제목(등록일)과 내용
        /// </summary>
        private static void ShowPosts(TableLayoutPanel table, List<info> posts)
        {
            table.Controls.Clear();
            // Both the controls and the `RowStyles` are cleared so that a search result or reload
            // fully replaces the earlier posts.
            table.RowStyles.Clear();
            foreach (var post in posts)
            {
                // Each post adds two `AutoSize` labels, the title and then the body. A maximum
                // height of 0 with a width of `table.Width - 20` makes long text wrap and grow
                // downward within the 10-pixel side margins. A null `bd_regdate` leaves the
                // parentheses empty.
                table.Controls.Add(new Label { AutoSize = true, MaximumSize = new Size(table.Width - 20, 0), Margin = new Padding(10, 15, 10, 5), Font = MSystemFont.nfont_b_16, Text = $"{post.bd_title}  ({post.bd_regdate?.Split(' ')[0]})" });
                table.Controls.Add(new Label { AutoSize = true, MaximumSize = new Size(table.Width - 20, 0), Margin = new Padding(10, 0, 10, 15), Font = MSystemFont.nfont_r_14, Text = post.bd_contents });
            }
        }

        private void setFrequentDescription(string url, string title)
        {
            // 34/35: 단골캐시백 설명, 이용약관 페이지
            label5.Text = title;
            // Each call adds a new `WebBrowser` that fills `panel2` on top of whatever the panel
            // already holds.
            _webBrowser = new WebBrowser { Dock = DockStyle.Fill };
            panel2.Controls.Add(_webBrowser);
            _webBrowser.Navigate(url);
        }

        // 17 updateInformationPop: update notes
        private void updateInformationPop_Paint(object sender, PaintEventArgs e) => DrawPopupBorder(sender, e);

        private void button89_Click(object sender, EventArgs e)
        {
            // 확인
            Close();
        }

        private void button90_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button94_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void button132_Click(object sender, EventArgs e)
        {
            // up
            _location_update = ScrollList(panel3, _location_update, -300);
        }

        private void button133_Click(object sender, EventArgs e)
        {
            // down
            _location_update = ScrollList(panel3, _location_update, 300);
        }

        // 21 timeDiscountPop: apply / release the time discount, wired in InitializePrinterAndPromotionPanels
        private async void button35_Click(object sender, EventArgs e)
        {
            // 적용 / 해제: 타임할인 등록(cmk025 timesale set, tps_time + 시간) 또는 취소(delete)
            var response = button35.Text == "적용"
                ? await MSingleton.ApiRequest.cmk025_myhome_timesale_set(_dc_and_coupon.Shop.Index, "tps_time" + _dc_and_coupon.SelectTimeDC, Digits(_dc_and_coupon.discountPercent_Label))
                : await MSingleton.ApiRequest.cmk025_myhome_timesale_delete(_dc_and_coupon.Shop.Index);
            // The button text picks the action: "적용" registers the time sale with the key
            // "tps_time" plus `SelectTimeDC` and the digits of the discount label, and any other
            // text deletes it.
            PromotionResult(response.data);
        }

        /// <summary>
        /// 서버가 받아들이면(resultCode "1") 닫고(OK) DCAndCoupon이 다시 조회, 아니면 서버의 문구
        /// </summary>
        private void PromotionResult(CMKHeader data)
        {
            // Only `resultCode` "1" counts as accepted. For any other code the popup stays open,
            // and the server's message is shown and logged.
            if (data.resultCode != "1")
            {
                MessageBox.Show(this, data.resultMsg);
                _logger.Info(data.resultMsg);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        // 라벨 값의 숫자 ("1,000원" → "1000")
        private static string Digits(Label label) => new string(label.Text.Where(char.IsDigit).ToArray());

        private void button36_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button33_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        // 22 barodelPop: start / release 바로배달, wired in InitializePrinterAndPromotionPanels
        private async void button39_Click(object sender, EventArgs e)
        {
            // 시작 / 해제: 바로배달 신청(cmk026 set) 또는 해지(delete)
            var response = button39.Text == "시작"
                ? await MSingleton.ApiRequest.cmk026_rocket_delivery_set(_dc_and_coupon.Shop.Index)
                : await MSingleton.ApiRequest.cmk026_rocket_delete(_dc_and_coupon.Shop.Index);
            // As with the time discount, the text "시작" sends the request and any other text
            // deletes it. Both results go through `PromotionResult`.
            PromotionResult(response.data);
        }

        private void button40_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button38_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        // 23/24 searchPop: board search (IsNoticeSerch), wired in InitializePrinterAndPromotionPanels and InitializeOrderPanels
        private async void button128_Click(object sender, EventArgs e)
        {
            // 검색: textBox5 → SearchBoardList (23 공지사항, 24 업데이트 소식), 결과는 그 게시판 화면에
            if (textBox5.ForeColor != Color.Black || textBox5.Text.Trim().IsEmpty())
            {
                // This message is reached while the box still shows the hint (its color is not
                // Black) or holds only spaces.
                MessageBox.Show(this, "검색어를 입력해주세요.");
                return;
            }

            var type = IsNoticeSerch ? BoardType.Notice : BoardType.Update;
            // The board cache is refreshed first so that the search covers current posts. The
            // returned list is not used, because `Board.SearchBoardList` reads the cache itself.
            await LoadBoard(type);
            SearchBoardList = Board.SearchBoardList(type, textBox5.Text.Trim());
            if (SearchBoardList.Count == 0)
            {
                MessageBox.Show(this, "검색 결과가 없습니다.");
                return;
            }

            // The same form switches from the search panel to the matching board panel instead of
            // opening another popup. `IsNoticeSerch` picks the notice or update panel and table.
            searchPop.Visible = false;
            noticePostPop.Visible = IsNoticeSerch;
            updateInformationPop.Visible = !IsNoticeSerch;
            label5.Text = $"'{textBox5.Text.Trim()}' 검색 결과";
            ShowPosts(IsNoticeSerch ? tableLayoutPanel2 : tableLayoutPanel4, SearchBoardList);
        }

        private void button129_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button127_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        private void textBox5_MouseDown(object sender, MouseEventArgs e)
        {
            // placeholder: 처음 누르면 안내 문구를 지웁니다
            if (textBox5.ForeColor != Color.Black)
            {
                textBox5.Text = "";
                // The fore color doubles as the hint flag: Black marks the text as user input,
                // which the search handler relies on.
                textBox5.ForeColor = Color.Black;
            }
        }

        // pickupPop (no screen code): pickup-time variant of the new-order popup; nothing shows it, so its handlers stay empty
        private void btAcceptOrder2_Click(object sender, EventArgs e)
        {
            // 접수
        }

        private void btRejectOrder2_Click(object sender, EventArgs e)
        {
            // 거절
        }

        private void button47_Click(object sender, EventArgs e)
        {
            // close
        }

        private void button151_MouseDown(object sender, MouseEventArgs e)
        {
            // +
        }

        private void button153_MouseDown(object sender, MouseEventArgs e)
        {
            // -
        }

        private void button153_MouseUp(object sender, MouseEventArgs e)
        {
            // button151, button153
        }

        // 30 updatePanelPop: update prompt
        private void button121_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button122_Click(object sender, EventArgs e)
        {
            // 업데이트: 패처를 실행하고 닫으면(OK) 메인 화면이 프로그램을 닫습니다
            string patchPath = Path.Combine(MSingleton.ExecFolder, MSingleton.CfgHelper.GetString("Execution.File.Lanvero.Patch"));
            // The patcher's file name comes from the config and is taken relative to `ExecFolder`.
            if (!File.Exists(patchPath))
            {
                MessageBox.Show(this, "패치 파일이 존재하지 않습니다.");
                return;
            }

            _logger.Info($"업데이트 - 패처 실행: {patchPath}");
            // The patcher runs as a separate process. OK then tells the main screen to close the
            // program.
            Process.Start(new ProcessStartInfo { FileName = patchPath });
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button123_Click(object sender, EventArgs e)
        {
            // 다음에
            Close();
        }

        // 31 couponIssuePop: issue a coupon or stamp
        private async void button126_Click(object sender, EventArgs e)
        {
            // 발급: 쿠폰(cmk036: 수량, 금액, 유효기간) 또는 스탬프(cmk038: 발행 수, 목표 달성 수, 메뉴)
            var dc = _dc_and_coupon;
            // `IsCoupon` picks the request: `cmk036` sends the coupon count, amount and validity
            // digits, and `cmk038` sends the stamp count, the target and `SelectMenuIndex`. Both
            // yield a `CMKHeader` for `PromotionResult`.
            CMKHeader response = dc.IsCoupon
                ? (await MSingleton.ApiRequest.cmk036_myshop_coupon_set(dc.Shop.Index, Digits(dc.couponCount_Label), Digits(dc.discountAmount_Label), Digits(dc.availabilityPeriod_Label))).data
                : (await MSingleton.ApiRequest.cmk038_myshop_stamp_set(dc.Shop.Index, Digits(dc.stempCount_Label), Digits(dc.achiveTheQuantity_Label), dc.SelectMenuIndex)).data;
            PromotionResult(response);
        }

        private void button138_Click(object sender, EventArgs e)
        {
            // 취소
            Close();
        }

        private void button125_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        // stempIssuePop (no screen code; 31 uses couponIssuePop for stamps too); nothing shows it, so its handlers stay empty
        private void button144_Click(object sender, EventArgs e)
        {
            // 발급
        }

        private void button145_Click(object sender, EventArgs e)
        {
            // 취소
        }

        private void button143_Click(object sender, EventArgs e)
        {
            // close
        }

        // 32/33 frequentPop: regular-customer cashback set / stop
        private void btnFrequentCheck_Click(object sender, EventArgs e)
        {
            // 확인 (33은 중지 확인: 호출한 쪽이 cmk119로 중지)
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button34_Click(object sender, EventArgs e)
        {
            // close
            Close();
        }

        // 99 pnCSManager: CS manager log export
        private void btnCSExport_Click(object sender, EventArgs e)
        {
            // 파일 추출: 회원 번호, 주문 번호, 문제 상세와 로그 파일들을 로그 폴더의 zip 하나로
            if (tbOrderNumber.Text.Trim().IsEmpty())
            {
                // An order number is required. The member number may be blank, which leaves that
                // segment of the zip name empty.
                MessageBox.Show(this, "주문 번호를 입력해주세요.");
                return;
            }

            try
            {
                // The zip is written into the log folder itself. Its name is "CS_", the member
                // number, the order number and a yyyyMMddHHmmss time stamp, so exports made in
                // different seconds do not overwrite one another.
                string zipPath = Path.Combine(LogFolder(), $"CS_{tbMemberId.Text.Trim()}_{tbOrderNumber.Text.Trim()}_{DateTime.Now:yyyyMMddHHmmss}.zip");
                // Disposing the `ZipOutputStream` at the end of the block finishes the archive.
                using (var zip = new ZipOutputStream(File.Create(zipPath)))
                {
                    var text = Encoding.UTF8.GetBytes($"회원 번호 : {tbMemberId.Text}\r\n주문 번호 : {tbOrderNumber.Text}\r\n문제 상세 :\r\n{tbProblem.Text}\r\n");
                    // "cs.txt" is always the first entry, holding the three text boxes as UTF-8.
                    zip.PutNextEntry(new ZipEntry("cs.txt"));
                    zip.Write(text, 0, text.Length);
                    // The pattern "*.log*" also matches rolled files such as "x.log.1". The zip's
                    // own ".zip" name does not match, so the archive is not added to itself.
                    foreach (string log in Directory.GetFiles(LogFolder(), "*.log*"))
                    {
                        zip.PutNextEntry(new ZipEntry(Path.GetFileName(log)));
                        // `FileShare.ReadWrite` lets each log be read while log4net still holds it
                        // open for writing.
                        using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            stream.CopyTo(zip);
                        }
                    }
                }
                _logger.Info($"CS 파일 추출: {zipPath}");
                MessageBox.Show(this, $"파일을 추출했습니다.\r\n{zipPath}");
            }
            catch (Exception ex)
            {
                // Any IO or zip error is logged and shown to the user instead of ending the
                // program.
                _logger.Error("CS 파일 추출 오류", ex);
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// 프로그램 로그 파일(log4net 설정의 파일)이 있는 폴더
        /// </summary>
        private static string LogFolder()
        {
            // The folder is taken from the first `FileAppender` in the log4net repository, and
            // `First` needs at least one to be configured.
            return Path.GetDirectoryName(log4net.LogManager.GetRepository().GetAppenders().OfType<FileAppender>().First().File);
        }

        private void btnLogFolderOpen_Click(object sender, EventArgs e)
        {
            // 로그 폴더 열기
            try
            {
                // The explorer's path comes from the config. The folder is quoted so that a path
                // with spaces stays one argument.
                Process.Start(MSingleton.CfgHelper.GetString("Execution.File.Explorer"), $"\"{LogFolder()}\"");
            }
            catch (Exception ex)
            {
                _logger.Error("로그 폴더 열기 오류", ex);
                MessageBox.Show(this, ex.Message);
            }
        }

        private void button134_Click_1(object sender, EventArgs e)
        {
            // close
            Close();
        }
    }
}
