/*
 * Drives the main window's promotion, cashback, board, CS-manager and update screens against the
 * stub server, and checks each action both on screen and in the server's state. Each test opens
 * the login window with auto-login off, logs in, waits until both shops have loaded, and closes
 * its windows in finally. Clicks that open a modal popup are posted (Ui.ClickLater, or ClickBar
 * with later) so the test thread can wait for the popup by its panel name. The server's state is
 * read, and in one test written, only through State, under the lock on that state object.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;
using Lanvero.POS.Controls;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using LanveroServer;
using Xunit;

namespace Lanvero.Tests
{
    /// <summary>
    /// Promotions (DCAndCoupon: time sale, 바로배달, coupons, stamps and their histories), regular-customer cashback,
    /// boards and search, the CS manager and the update prompt, as the main window joins them, against the stub server.
    /// </summary>
    [Collection("pos")]
    public class PromotionTests
    {
        /// <summary>
        /// The shared fixture: the stub server, its state and its request log.
        /// </summary>
        private readonly PosFixture _pos;

        public PromotionTests(PosFixture pos)
        {
            _pos = pos;
            MessageBoxes.Clear();
        }

        private T State<T>(Func<StubState, T> read)
        {
            // Holds the lock on the state object while the delegate runs, so the lists are read
            // whole. Writes also go through here, returning a dummy value because State needs a
            // result.
            lock (_pos.Server.State) return read(_pos.Server.State);
        }

        /// <summary>The login window, with no auto-login and no main window left by an earlier test.</summary>
        private static LoginForm OpenLoginForm()
        {
            Lanvero.POS.Data.DBClient.Instance.SetAutoLogin(false);
            return LoginTests.OpenLoginForm();
        }

        private static WaitOrdering MainWindow(LoginForm login)
        {
            LoginTests.LogIn(login);
            // Waits until both shops are in ShopList: the tests use 역삼점 as sp_idx "2001" and 선릉점
            // as "2002". Single then fails if more than one main window is visible.
            Ui.WaitFor(() => Lanvero.POS.Data.Model.Shop.ShopList.Count == 2);
            return Ui.Run(() => Application.OpenForms.OfType<WaitOrdering>().Single(f => f.Visible));
        }

        /// <summary>Clicks the button of the main window's settings bar that shows the text.</summary>
        private static void ClickBar(WaitOrdering main, string text, bool later = false) => Ui.Run(() =>
        {
            // StartsWith because shop buttons can carry a status line after the name, such as
            // "\r\n(미사용)"; First throws when no button matches.
            var button = main.Controls.Find("pnSettingsBar", true)[0].Controls.OfType<Button>().First(b => b.Text.StartsWith(text));
            // With later the click is queued, so a modal popup it opens does not block Ui.Run.
            if (later) main.BeginInvoke(new Action(button.PerformClick)); else button.PerformClick();
        });

        /// <summary>할인/쿠폰, then the shop's button: DCAndCoupon with the shop's cmk025.</summary>
        private static DCAndCoupon Promotions(WaitOrdering main, string shop = "랜베로 치킨 역삼점")
        {
            Ui.Click(main, "btMenuPromotion");
            ClickBar(main, shop);
            var dc = Ui.Find<DCAndCoupon>(main, "DCAndCoupon");
            // Waits for the page to show the chosen shop and for lbTimeSale to have text, so its
            // data has arrived before the test clicks on it.
            Ui.WaitFor(() => dc.Visible && dc.Shop?.Name == shop && Ui.Text(main, "lbTimeSale") != "");
            return dc;
        }

        /// <summary>단골캐시백: the page with its 11 buttons, the shop's shown as given.</summary>
        private static void CashbackPage(WaitOrdering main, string shopButton) => Ui.WaitFor(() => Ui.Run(() =>
        {
            var buttons = main.Controls.Find("pnSettingsBar", true)[0].Controls.OfType<Button>().ToList();
            // Both conditions must hold at once: the page with its 11 bar buttons, and the shop's
            // button in the expected state. Tests call this after each change to wait for the
            // page's reload.
            return buttons.Count == 11 && buttons.Any(b => b.Text == shopButton);
        }));

        private static PopUpScreen Popup(string panel)
        {
            PopUpScreen popup = null;
            Ui.WaitFor(() => (popup = Ui.Opened(panel)) != null);
            return popup;
        }

        /// <summary>
        /// The child controls of the named table, one per row, read on the UI thread.
        /// </summary>
        private static Control[] Rows(PopUpScreen popup, string table) => Ui.Run(() => popup.Controls.Find(table, true)[0].Controls.Cast<Control>().ToArray());

        /// <summary>
        /// Joins a row's child texts with "|", for example "…|100|0|2,000원|발급 중" for a coupon row.
        /// </summary>
        private static string RowText(Control row) => Ui.Run(() => string.Join("|", row.Controls.Cast<Control>().Select(c => c.Text)));

        [Fact]
        public void TimeSaleIsSetAndRemoved()
        {
            var login = OpenLoginForm();
            try
            {
                var main = MainWindow(login);
                Promotions(main);

                // 할인율 + (10% → 15%), 적용하기: the popup (21) shows the window, 적용 sets it (tps_time3, 15)
                Ui.Click(main, "discountPercent_Up");
                Ui.ClickLater(main, "button12");
                var popup = Popup("timeDiscountPop");
                Assert.EndsWith("(3시간, 15%)", Ui.Text(popup, "textBox3"));
                Ui.Click(popup, "button35");
                Ui.WaitFor(() => Ui.Text(main, "button12") == "해제하기");
                // Single requires exactly one time sale for shop 2001, stored as window and rate.
                Assert.Equal("tps_time3 15", State(s => s.timeSales.Where(t => t.sp_idx == "2001").Select(t => t.sale_time + " " + t.sale).Single()));

                // 해제 removes it
                Ui.ClickLater(main, "button12");
                Ui.Click(Popup("timeDiscountPop"), "button35");
                Ui.WaitFor(() => Ui.Text(main, "button12") == "적용하기");
                // Releasing it removes every time sale of shop 2001.
                Assert.Equal(0, State(s => s.timeSales.Count(t => t.sp_idx == "2001")));
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void QuickDeliveryStartsAndStops()
        {
            var login = OpenLoginForm();
            try
            {
                var main = MainWindow(login);
                Promotions(main, "랜베로 분식 선릉점");

                Ui.ClickLater(main, "button13");
                var popup = Popup("barodelPop");
                // button39 both starts and stops 바로배달; only the popup's label tells the two cases
                // apart.
                Assert.Equal("시작", Ui.Text(popup, "button39"));
                Ui.Click(popup, "button39");
                Ui.WaitFor(() => Ui.Text(main, "button13") == "해제하기");
                Assert.Equal(1, State(s => s.rockets.Count(r => r.sp_idx == "2002")));

                Ui.ClickLater(main, "button13");
                popup = Popup("barodelPop");
                Assert.Equal("바로배달을 해제 하시겠습니까?", Ui.Text(popup, "label88"));
                Ui.Click(popup, "button39");
                Ui.WaitFor(() => Ui.Text(main, "button13") == "시작하기");
                Assert.Equal(0, State(s => s.rockets.Count(r => r.sp_idx == "2002")));
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void CouponIsIssuedListedAndCancelled()
        {
            var login = OpenLoginForm();
            try
            {
                var main = MainWindow(login);
                Promotions(main);

                // 할인금액 + (1,000원 → 2,000원), 쿠폰 발급 (31), 발급: cmk036 with 100 coupons for 30 days
                Ui.Click(main, "discountAmount_Up");
                Ui.ClickLater(main, "btCouponIssue");
                var popup = Popup("couponIssuePop");
                Assert.Equal("할인금액 : 2,000원/ 유효기간 : 30일", Ui.Text(popup, "label98"));
                Ui.Click(popup, "button126");
                // Waits for the popup to close before reading the state, so the issue request has
                // been handled.
                Ui.WaitFor(() => Ui.Opened("couponIssuePop") == null);
                // Last takes the shop's newest coupon, because the state is shared and may already
                // hold others.
                var coupon = State(s => s.coupons.Last(c => c.sp_idx == "2001"));
                Assert.Equal("100 2000 30", $"{coupon.cp_make_max} {coupon.cp_price} {coupon.cp_period_use}");

                // the history (14): the coupon's row (cmk037 view), 발급 중 (취소) cancels it (cmk037 cancel)
                Ui.ClickLater(main, "btCouponList");
                var history = Popup("statementCoupon");
                Control row = null;
                // Waits for the history's last row to show the new coupon's 2,000원 amount, since
                // rows arrive after the popup opens.
                Ui.WaitFor(() => (row = Rows(history, "tableLayoutPanel3").LastOrDefault()) != null && RowText(row).Contains("2,000원"));
                // The row starts with the date part of cp_e_date, the part before its first space.
                Assert.StartsWith($"{coupon.cp_e_date.Split(' ')[0]}|100|0|2,000원|발급 중", RowText(row));
                // The row's fifth control is its 발급 중 button, which cancels the coupon.
                Ui.Run(() => ((Button)row.Controls[4]).PerformClick());
                MessageBoxes.WaitFor("쿠폰 발행이 취소되었습니다");
                Ui.WaitFor(() => (row = Rows(history, "tableLayoutPanel3").LastOrDefault()) != null && RowText(row).EndsWith("발급 취소됨"));
                // The cancel reaches the server as cp_use "N" on that coupon.
                Assert.Equal("N", State(s => s.coupons.Single(c => c.cp_idx == coupon.cp_idx).cp_use));
                Ui.Click(history, "button100");
                Ui.WaitFor(() => Ui.Opened("statementCoupon") == null);
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void StampIsIssuedAndListed()
        {
            var login = OpenLoginForm();
            try
            {
                var main = MainWindow(login);
                Promotions(main, "랜베로 분식 선릉점");

                // 메뉴 + (떡볶이 → 김밥), 스탬프 발급 (31), 발급: cmk038 with the menu's ssb_idx
                Ui.Click(main, "itemList_Up");
                Ui.ClickLater(main, "btStempIssue");
                var popup = Popup("couponIssuePop");
                Assert.Equal("스탬프 발급", Ui.Text(popup, "label97"));
                Assert.Equal("메뉴 : 김밥/ 목표 달성 수 : 10개/", Ui.Text(popup, "label98"));
                Ui.Click(popup, "button126");
                Ui.WaitFor(() => Ui.Text(main, "lbStemp") == "진행 중: 김밥, 목표 10개");
                var stamp = State(s => s.stamps.Last(x => x.sp_idx == "2002"));
                // The stored menu, goal and count, joined with spaces.
                Assert.Equal("3012 10 100", $"{stamp.ssb_idx} {stamp.sts_free} {stamp.sts_publication_cnt}");

                // the history (13): cmk038 list, the running one confirmed by cmk039 view
                Ui.ClickLater(main, "btStempList");
                var history = Popup("statementStampPop");
                // Waits until the history holds one row for each of the shop's stamps in the
                // state.
                Ui.WaitFor(() => Rows(history, "tableLayoutPanel5").Length == State(s => s.stamps.Count(x => x.sp_idx == "2002")));
                Assert.Equal($"{stamp.sts_regdate.Split(' ')[0]} ~|100|0|0|진행 중", RowText(Rows(history, "tableLayoutPanel5")[0]));
                // The request log must show the view call with this stamp's sts_idx.
                Assert.Contains(_pos.ServerLog, x => x.Contains("cmk039_stemp_view") && x.Contains("sts_idx=" + stamp.sts_idx));
                Ui.Click(history, "button71");
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void CashbackIsSetAndStopped()
        {
            var login = OpenLoginForm();
            try
            {
                var main = MainWindow(login);
                Ui.Click(main, "btMenuFrequent");
                CashbackPage(main, "랜베로 분식 선릉점\r\n(미사용)");

                // no shop chosen
                ClickBar(main, "단골캐시백 설정");
                MessageBoxes.WaitFor("단골캐시백 매장을 선택해주세요.");

                // 분식 with 3%: cmk119, then the notice (32) and the shop shown as 3% (MFrequent, cmk118)
                ClickBar(main, "랜베로 분식 선릉점");
                ClickBar(main, "적립률 3%");
                // Queued, because 설정 opens a modal popup.
                ClickBar(main, "단골캐시백 설정", true);
                var popup = Popup("frequentPop");
                Assert.StartsWith("'랜베로 분식 선릉점'등 1개 매장에서\r\n3% 단골캐시백이 설정되었습니다.", Ui.Text(popup, "lbFrequentDetail"));
                Ui.Click(popup, "btnFrequentCheck");
                CashbackPage(main, "랜베로 분식 선릉점\r\n(3% 적립 중)");
                Assert.Equal("Y 3", State(s => s.frequents.Where(f => f.sp_idx == "2002").Select(f => f.fc_use + " " + f.fc_save).Single()));

                // 중지: the question (33), 확인 stops it
                ClickBar(main, "랜베로 분식 선릉점");
                ClickBar(main, "단골캐시백 중지", true);
                Ui.Click(Popup("frequentPop"), "btnFrequentCheck");
                // 확인 sets the shop's fc_use to "N" on the server, after which the page shows it as
                // 미사용 again.
                Ui.WaitFor(() => State(s => s.frequents.Single(f => f.sp_idx == "2002").fc_use) == "N");
                CashbackPage(main, "랜베로 분식 선릉점\r\n(미사용)");

                // the description page (34)
                ClickBar(main, "단골캐시백 설명", true);
                popup = Popup("noticePostPop");
                Assert.Equal("단골 캐시백 설명", Ui.Text(popup, "label5"));
                Ui.Click(popup, "button88");
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void BoardsShowTheirPostsAndFetchOnlyWhenChanged()
        {
            var login = OpenLoginForm();
            try
            {
                var main = MainWindow(login);
                Ui.Click(main, "btMenuBoard");

                ClickBar(main, "공지사항", true);
                var popup = Popup("noticePostPop");
                // Waits for the table's four rows; the first two hold the first post's title and
                // body.
                Ui.WaitFor(() => Rows(popup, "tableLayoutPanel2").Length == 4);
                Assert.Equal("공지사항", Ui.Text(popup, "label5"));
                Assert.Equal("정산 일정 변경 안내  (2025-02-15)|3월부터 정산일이 매주 수요일로 변경됩니다.", string.Join("|", Rows(popup, "tableLayoutPanel2").Take(2).Select(x => Ui.Run(() => x.Text))));
                Ui.Click(popup, "button88");

                // what the POS holds is what the server has (all_bd_idx of every post): nothing new; a new post is
                Assert.False(Pos.Call(() => Lanvero.POS.Data.Model.Board.CheckBoardList(BoardType.Notice)));
                State(s => { s.boards.Add(new LanveroServer.Board { bd_idx = "103", bc_code = "notice", bd_title = "새 공지", bd_contents = "내용", bd_regdate = "2025-03-01 09:00:00" }); return 0; });
                Assert.True(Pos.Call(() => Lanvero.POS.Data.Model.Board.CheckBoardList(BoardType.Notice)));

                // update notes (17) in their own panel
                ClickBar(main, "업데이트 소식", true);
                popup = Popup("updateInformationPop");
                Ui.WaitFor(() => Rows(popup, "tableLayoutPanel4").Length == 4);
                Assert.Contains(Rows(popup, "tableLayoutPanel4"), x => Ui.Run(() => x.Text) == "1.0.1 업데이트 안내  (2025-01-10)");
                Ui.Click(popup, "button89");
            }
            finally
            {
                // Removes post 103 even after a failure, so other tests see the stub's original
                // boards.
                State(s => s.boards.RemoveAll(b => b.bd_idx == "103"));
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void NoticeSearch()
        {
            var login = OpenLoginForm();
            try
            {
                var main = MainWindow(login);
                Ui.Click(main, "btMenuBoard");
                ClickBar(main, "공지 검색", true);
                var popup = Popup("searchPop");

                // the placeholder is no search word
                Ui.Click(popup, "button128");
                MessageBoxes.WaitFor("검색어를 입력해주세요.");

                // A mouse-down on the box first, as a user's click would, before text is typed
                // into it.
                Ui.Run(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(popup.Controls.Find("textBox5", true)[0], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) }));
                LoginTests.SetText(popup, "textBox5", "없는 말");
                Ui.Click(popup, "button128");
                MessageBoxes.WaitFor("검색 결과가 없습니다.");

                LoginTests.SetText(popup, "textBox5", "정산");
                Ui.Click(popup, "button128");
                Ui.WaitFor(() => Ui.Run(() => popup.Controls.Find("noticePostPop", true)[0].Visible));
                Assert.Equal("'정산' 검색 결과", Ui.Text(popup, "label5"));
                Assert.Equal(new[] { "정산 일정 변경 안내  (2025-02-15)", "3월부터 정산일이 매주 수요일로 변경됩니다." }, Rows(popup, "tableLayoutPanel2").Select(x => Ui.Run(() => x.Text)));
                // The popup also keeps exactly one matching board entry in SearchBoardList.
                Assert.Single(popup.SearchBoardList);
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void CsManagerExportsTheLogs()
        {
            var login = OpenLoginForm();
            try
            {
                var main = MainWindow(login);
                Promotions(main);
                Ui.ClickLater(main, "btStempList");
                var history = Popup("statementStampPop");

                // two clicks on 상태 are not enough; the third within 3 s opens the CS manager (99)
                Ui.Click(history, "button81");
                Ui.Click(history, "button81");
                Assert.Null(Ui.Opened("pnCSManager"));
                // The third click is queued because it opens the CS manager modally.
                Ui.ClickLater(history, "button81");
                var cs = Popup("pnCSManager");
                Assert.Equal(MUserInfo.UIdx, Ui.Text(cs, "tbMemberId"));

                Ui.Click(cs, "btnCSExport");
                MessageBoxes.WaitFor("주문 번호를 입력해주세요.");

                Ui.Run(() => { cs.Controls.Find("tbOrderNumber", true)[0].Text = "A100"; cs.Controls.Find("tbProblem", true)[0].Text = "인쇄가 안 됩니다"; });
                Ui.Click(cs, "btnCSExport");
                MessageBoxes.WaitFor("파일을 추출했습니다.");
                // Single requires exactly one zip named after this member and order A100; the
                // wildcard covers the rest of its name.
                string zipPath = Directory.GetFiles(Path.Combine(MSingleton.ExecFolder, "logs"), $"CS_{MUserInfo.UIdx}_A100_*.zip").Single();
                using (var zip = new ZipFile(zipPath))
                {
                    using (var reader = new StreamReader(zip.GetInputStream(zip.GetEntry("cs.txt"))))
                        Assert.Equal($"회원 번호 : {MUserInfo.UIdx}\r\n주문 번호 : A100\r\n문제 상세 :\r\n인쇄가 안 됩니다\r\n", reader.ReadToEnd());
                    Assert.NotNull(zip.GetEntry("lanvero.log"));
                }
                // Deleted so a later run still finds a single matching zip.
                File.Delete(zipPath);
            }
            finally
            {
                LoginTests.CloseWindows(login);
            }
        }

        [Fact]
        public void UpdatePromptWhenTheServerHasANewerBuild()
        {
            // A marker program stands in for the updater; 업데이트 later runs it, and the test waits
            // for its probe + ".started" file.
            string probe = Path.Combine(MSingleton.ExecFolder, "PatchProbe.exe");
            StubFixture.WriteMarkerExe(probe);
            // Removes a marker left by an earlier run, so the wait below passes only when this run
            // starts the program.
            File.Delete(probe + ".started");
            var login = OpenLoginForm();
            try
            {
                // published after the login window's check: the main window offers it (30); 다음에 keeps working
                _pos.Server.State.versionCode = "2";
                var main = MainWindow(login);
                // button123 is 다음에: the popup closes and the main window stays open.
                Ui.Click(Popup("updatePanelPop"), "button123");
                Ui.WaitFor(() => Ui.Opened("updatePanelPop") == null);
                Assert.True(Ui.Run(() => main.Visible));

                // 업데이트 starts the updater and answers OK, on which the main window ends the program
                var popup = Ui.Run(() =>
                {
                    // A second update popup, screen 30, is built directly to press 업데이트 in it.
                    var p = new PopUpScreen(null, 30, null, -1, "", -1, null, "", null, null, null, 0);
                    p.ShowPopupOnBlack(Point.Empty, null, null, false);
                    return p;
                });
                Ui.Click(popup, "button122");
                Ui.WaitFor(() => File.Exists(probe + ".started"));
                // After starting the updater the popup closes with OK.
                Assert.Equal(DialogResult.OK, Ui.Run(() => popup.DialogResult));
            }
            finally
            {
                // Restores the build number even after a failure, so later tests see no update.
                _pos.Server.State.versionCode = "1";
                LoginTests.CloseWindows(login);
            }
        }
    }
}
