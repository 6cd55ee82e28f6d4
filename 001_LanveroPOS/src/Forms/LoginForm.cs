/*
 * Runs the sign-in screen, from start-up checks to handing off to the order screen. The
 * constructor unpacks two zip archives beside the executable, picks DPI or font scaling, and
 * starts a one-second clock timer and a half-second progress timer. Load logs the environment,
 * runs the migration, builds fonts and the helper form, and prefills the most recent saved id and
 * password; Shown then compares the local build number with the server's and either launches the
 * patcher and closes, or tries an automatic sign-in. Both the id/password path and the phone-code
 * path end in Login, which fills MUserInfo, updates the local store, connects, hides this form and
 * opens WaitOrdering. The _isLogin flag, which Login and GetMemberInfo hold while they run, is
 * polled by the progress timer to lock the inputs and animate the button text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows.Forms;
using Lanvero.POS.Data;
using Lanvero.POS.Data.Entity;
using Lanvero.POS.Helper;
using Lanvero.POS.Properties;
using Lanvero.POS.Class;
using log4net;
using Lanvero.POS.Data.Model;
using ICSharpCode.SharpZipLib.Zip;

namespace Lanvero.POS.Forms
{
    /// <summary>
    /// 로그인 폼
    /// </summary>
    public class LoginForm : Form
    {

        /// <summary>
        /// 로거
        /// </summary>
        private ILog _logger = LogManager.GetLogger(typeof(LoginForm));

        // 폼 관리
        #region # 폼 관리
        public Point BaseFormLocation { get; set; }
        #endregion
        // 프로그램 버전
        #region # 프로그램 버전, 프로그램 마이너 버전, 패치 버전 확인
        public string ProgramVersion { get; set; }

        /// <summary>
        /// 현재 프로그램의 버전을 포맷팅하여 문자열로 반환합니다.
        /// </summary>
        /// <returns>포맷팅된 버전 문자열 (예: "2.1.59")</returns>
        private static string GetFormattedVersion()
        {
            try
            {
                // 현재 실행 중인 어셈블리의 버전 정보를 가져옴
                var version = Assembly.GetExecutingAssembly().GetName().Version;

                // 버전 정보가 유효한지 확인
                if (version != null)
                {
                    // 포맷: {Major}.{Minor}.{Revision} (예: 2.1.59)
                    return $"{version.Major}.{version.Minor}.{version.Revision}";
                }
            }
            catch (Exception)
            {
                // 버전 정보를 가져올 수 없는 경우 통상적인 형식 반환
                // 에러 로그는 의도적으로 기록하지 않음 (정상 동작 범위)
            }

            // 기본값 반환
            return "2.1.59";
        }

        /// <summary>
        /// 프로그램 버전 - {Major}.{Minor}.{Revision} 형식
        /// 예: 2.1.59
        /// </summary>
        public static readonly string WELVOTO_VERSION = GetFormattedVersion();    //프로그램 버전

        /// <summary>
        /// 마이너 버전 (Minor version) - 초기값 '0.0.1'
        /// 기능 추가나 개선사항이 있을 때 증가
        /// </summary>
        public static readonly string WELVOTO_MINOR_VERSION = "0.0.1";  //프로그램 마이너 버전
        #endregion
        // 알림, 신규오더 목록
        #region # 신규 오더, 접수 오더 목록
        public List<Panel> NewOrders { get; set; }
        /// <summary>
        /// The public properties in this region are set and read by other forms that receive this
        /// instance. This class itself uses only VerifiedByPhone and LoginedByPhone.
        /// </summary>
        public List<CMK055> IngOrders { get; set; }

        public bool IsPrinterChecked { get; set; }
        public List<Button> PrinterBtns { get; set; }

        public bool IsDeliveryChecked { get; set; }

        public int NoNewOrder { get; set; }
        public int NoRcvOrder { get; set; }

        public bool OrderAccept { get; set; }
        public bool OrderNagative { get; set; }

        public bool NewDeliveryAdd { get; set; }

        public bool IsOrderListCheck { get; set; }

        public string NewDeliveryName { get; set; }
        #endregion
        // 인증, 로그인
        #region # 폰 인증, 로그인 여부, 구글 타이머, 로딩 타이머
        public int VerifiedByPhone { get; set; }
        /// <summary>
        /// Set to true when the server accepts the typed code. While it is true, button8_Click also
        /// requires the code box to still match _auth_number.
        /// </summary>
        public bool LoginedByPhone { get; set; }
        #endregion
        #region # wrap_discount, people_limit, search_bdNdx_list, search_bcode_list
        public string WrapDiscount { get; set; }
        public string PeopleLimit { get; set; }
        public List<string> SearchBcCode { get; set; }
        public List<string> SearchBdNdx { get; set; }
        #endregion


        // 기본정보
        #region # 기본정보
        private string _auth_number;
        /// <summary>
        /// Starts true and is shared by both panels' auto-login checkboxes. Login passes it to
        /// SetAutoLogin, so false clears auto-login there. GetMemberInfo only ever sets it to true.
        /// </summary>
        private bool _auto_login_flag = true;
        /// <summary>
        /// Created in InitializeProgram. Shown when the form is minimized, and hidden on activation
        /// and after sign-in.
        /// </summary>
        private WizetForm _wizet_form;
        /// <summary>
        /// The cursor position inside panel1 where the last mouse press happened, used as the drag
        /// anchor.
        /// </summary>
        private Point _mouse_point;
        /// <summary>
        /// Makes ResourceClean run its body only once. FormClosing is subscribed twice (in the
        /// designer code and in the constructor), so each close calls ResourceClean twice.
        /// </summary>
        private bool _isResourceCleaned = false;
        #endregion
        // 생성자   
        #region # 생성자
        /// <summary>
        /// 로그인 화면 생성자
        /// </summary>
        public LoginForm()
        {
            // Creates the controls and wires Load, Shown, Activated and FormClosing. Nothing below
            // may touch a control before this call.
            InitializeComponent();

            Text = "해오름 접수";

            // SQLite.zip 압축 해제 작업
            ExtractSQLiteZip();
            
            // Patcher.zip 압축 해제 작업
            ExtractPatcherZip();

            // 폼이 닫힐 때 리소스 정리
            FormClosing += LoginForm_FormClosing;

            // "Dpi" scales from a 96-DPI base, and any other value scales by font from a 7x12
            // base. The chosen AutoScaleMode is later passed to MSystemFont.FontCreate in
            // InitializeProgram.
            if (MSingleton.ScaleMode == "Dpi")
            {
                AutoScaleDimensions = new SizeF(96F, 96F);
                AutoScaleMode = AutoScaleMode.Dpi;
            }
            else
            {
                AutoScaleDimensions = new SizeF(7F, 12F);
                AutoScaleMode = AutoScaleMode.Font;
            }

            // 폼 시작 위치
            MSingleton.FormHelper.SetStartPosition(this);

            // 상단 시간 타이머 시작
            _googleTimer = new Timer();
            // Updates the clock label once a second.
            _googleTimer.Interval = 1000;
            _googleTimer.Tick += GoogleTimer_Tick;
            _googleTimer.Start();

            _loginProgressTimer = new Timer();
            // Every 500 ms the timer either animates and locks the inputs or restores them. With
            // four text frames, one full dot cycle takes two seconds.
            _loginProgressTimer.Interval = 500;
            _loginProgressTimer.Tick += LoginProgressTimer_Tick;
            _loginProgressTimer.Start();

            // Gives this form a fresh GUID that the automatic sign-in in LoginForm_Shown sends.
            // Login replaces it with a new one before every manual attempt.
            MUserInfo.UuuId = Guid.NewGuid().ToString();
        }
        #endregion
        // 화면 로드
        #region # 화면 로드
        private void LoginForm_Load(object sender, EventArgs e)
        {
            // Shown before the version check so the footer has text even if PatchCheck fails;
            // PatchCheck rewrites the same text.
            lbSupportCenter.Text = "고객센터 " + MSingleton.FormHelper.SupportCenter;

            // Only logs. It never stops start-up.
            UserSystemCheck();

            // SQLite ADO 마이그레이션 실행
            MigrationHelper.Instance.ExecuteMigration();

            // On failure, shows and logs the call-centre message, then asks the form to close.
            if (! InitializeProgram()) {
                var msg = MSingleton.FormHelper.CallCenter("프로그램 초기화 작업 중 문제가 발생했습니다.");
                MessageBox.Show(this, msg);
                _logger.Info(msg);
                Close();
            }

            // 가장 최근에 사용했던 사용자 정보 로드
            try
            {
                // Both the id and the password must be non-empty before either box is filled. A
                // load error is only logged and leaves the boxes empty.
                var recentUserCredentials = DBClient.Instance.LoadMostRecentUserCredentials();
                
                if (!string.IsNullOrEmpty(recentUserCredentials.UserId) && 
                    !string.IsNullOrEmpty(recentUserCredentials.Password))
                {
                    tbLoginId.Text = recentUserCredentials.UserId;
                    tbPassword.Text = recentUserCredentials.Password;
                    
                    _logger.Info($"가장 최근 사용자 정보를 로그인 폼에 입력했습니다: {recentUserCredentials.UserId}");
                }
            }
            catch (Exception ex)
            {
                _logger.Error("가장 최근 사용자 정보 로드 중 오류 발생", ex);
            }
        }

        private void GoogleTimer_Tick(object sender, EventArgs e)
        {
            // For example, 30 May at 21:32 renders as "05.30(일) 21:32:00" under a Korean culture,
            // because the day name follows the current culture.
            datePrint.Text = GoogleTimer.Instance.CurrentTime.ToString("MM.dd(ddd) HH:mm:ss");
        }

        

        /// <summary>
        /// Writes a framed block to the log with the program and minor version, OS, CLR version,
        /// the enabled TLS/SSL protocols and whether a certificate-validation callback is
        /// installed. Any exception is logged and swallowed.
        /// </summary>
        private void UserSystemCheck()
        {
            try
            {
                _logger.Info("=================================================================================");
                _logger.Info("System Check");
                _logger.Info($"Program Version  : {WELVOTO_VERSION} - {WELVOTO_MINOR_VERSION}");
                _logger.Info($"OS               : {MWindowsVersionHelper.GetOSInfoForLog()}");
                _logger.Info($"CLR Version      : {Environment.Version}");
                _logger.Info($"TLS/SSL Protocol : {ServicePointManager.SecurityProtocol.ToString()}");
                _logger.Info($"SSL Callback     : {(ServicePointManager.ServerCertificateValidationCallback != null ? "Set" : "Not Set")}");
                _logger.Info("=================================================================================");
            }
            catch (Exception ex)
            {
                _logger.Error("UserSystemCheck 오류", ex);
            }
        }

        /// <summary>
        /// Hides the helper form whenever this form comes back while not minimized.
        /// btnWindowMin_Click shows it again.
        /// </summary>
        private void LoginForm_Activated(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                _wizet_form.Visible = false;
            }
        }

        /// <summary>
        /// An async void handler, so its exceptions are not observed by a caller. DoEvents lets the
        /// form paint before the network waits. The &amp;&amp; short-circuits: LoadAutoLoginUser
        /// runs only after PatchCheck returns true, and GetMemberInfo then uses the MUserInfo login
        /// type and phone.
        /// </summary>
        private async void LoginForm_Shown(object sender, EventArgs e)
        {
            _logger.Info("LoginForm_Shown");
            Application.DoEvents();

            // 로그인 폼 열림 이후 패치 체크
            if (await PatchCheck() && DBClient.Instance.LoadAutoLoginUser())
            {
                await GetMemberInfo(MUserInfo.UloginType, MUserInfo.UHp, WELVOTO_VERSION, MUserInfo.UuuId);
            }

            // 로그인 id text 포커스 잡아줌
            if (Visible)
            {
                // After a successful automatic sign-in the form is hidden, so focus is only set
                // while it is still visible.
                tbLoginId.Focus();
            }
        }

        #endregion

        /// <summary>
        /// Stops and disposes both timers. They are created in the constructor rather than added to
        /// components, so Dispose would not release them.
        /// </summary>
        private void ResourceClean()
        {
            // 중복 실행 방지
            if (_isResourceCleaned)
            {
                return;
            }

            _logger.Info("LoginForm_FormClosing - 리소스 정리 시작");

            try
            {
                // The flag is set before any timer call, so a throw partway through still keeps a
                // second call from repeating the work.
                _isResourceCleaned = true;

                // 구글 타이머 정지 및 해제
                if (_googleTimer != null)
                {
                    _googleTimer.Stop();
                    _googleTimer.Dispose();
                }

                // 로딩 타이머 정지 및 해제
                if (_loginProgressTimer != null)
                {
                    _loginProgressTimer.Stop();
                    _loginProgressTimer.Dispose();
                }

                _logger.Info("LoginForm_FormClosing - 리소스 정리 완료");
            }
            catch (Exception ex)
            {
                _logger.Error("LoginForm_FormClosing 중 오류 발생", ex);
            }
        }

        /// <summary>
        /// FormClosing is raised before the form is torn down, so the timers stop while the
        /// controls they update still exist.
        /// </summary>
        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ResourceClean();
        }

        /// <summary>
        /// True only while Login or GetMemberInfo is awaiting. Both reset it in finally. It is
        /// written and read on the UI thread only, through the timer and async continuations.
        /// </summary>
        private bool _isLogin = false;
        /// <summary>
        /// Index of the next "logging in" text, kept in 0 to 3.
        /// </summary>
        private int _login_text_count = 0;

        /// <summary>
        /// The branch is re-evaluated every tick. While not logging in, the else branch re-enables
        /// all these controls every 500 ms, so an Enabled or ReadOnly value set elsewhere on them
        /// lasts at most one tick.
        /// </summary>
        private void LoginProgressTimer_Tick(object sender, EventArgs e)
        {
            if (Visible && _isLogin)
            {
                #region #
                loginBtn.Enabled = false;
                tbLoginId.ReadOnly = true;
                tbPassword.ReadOnly = true;
                button1.Enabled = false;
                button3.Enabled = false;

                phontbx.ReadOnly = true;
                button9.Enabled = false;
                authenticationNumberTbx.ReadOnly = true;
                authenticationCheckBtn.Enabled = false;
                button8.Enabled = false;

                button2.Enabled = false;



                string[] loggingInTexts = { "로그인 중입니다", "로그인 중입니다.", "로그인 중입니다..", "로그인 중입니다..." };

                // For example, with the count at 3 the buttons show the three-dot text, and the
                // count wraps to (3 + 1) % 4 = 0.
                loginBtn.Text = loggingInTexts[_login_text_count];

                button8.Text = loggingInTexts[_login_text_count];

                _login_text_count = (_login_text_count + 1) % loggingInTexts.Length;
                #endregion
            }
            else
            {
                #region #

                // Resets the index so the next sign-in starts from the text without dots.
                _login_text_count = 0;

                loginBtn.Text = "로그인";
                button8.Text = "로그인";

                loginBtn.Enabled = true;
                tbLoginId.ReadOnly = false;
                tbPassword.ReadOnly = false;
                button1.Enabled = true;
                button3.Enabled = true;

                // 휴대폰 자동 로그인 체크는 인증번호 발송 뒤에만
                button2.Enabled = VerifiedByPhone != 0;

                phontbx.ReadOnly = false;
                button9.Enabled = true;
                authenticationNumberTbx.ReadOnly = false;
                authenticationCheckBtn.Enabled = true;
                button8.Enabled = true;
                #endregion
            }

        }

        /// <summary>
        /// The automatic sign-in path. It identifies the user by the stored login type and phone
        /// instead of a password. It fills the same MUserInfo fields as Login except UPass, UStatus
        /// and UloginType, and it does not call UpdateUser or UpdateUserPassword. It returns true
        /// only on result code "1"; LoginForm_Shown awaits it but does not use the result.
        /// </summary>
        private async Task<bool> GetMemberInfo(string loginType, string mb_hp, string version, string uuid)
        {
            var success = false;

            try
            {
                _isLogin = true;

                var response = await MSingleton.ApiRequest.cmk008_get_member_info(loginType, mb_hp, version, uuid);
                
                // Any other code leaves success false without a message. A missing response body
                // throws, and the catch below logs it.
                if(response.data.resultCode == "1")
                {
                    #region # 회원정보 세팅
                    MUserInfo.UIdx = response.data.data.mb_idx;
                    MUserInfo.UId = response.data.data.mb_id;
                    MUserInfo.UName = response.data.data.mb_name;
                    MUserInfo.UEmail = response.data.data.mb_email;
                    MUserInfo.UHp = response.data.data.mb_hp;
                    MUserInfo.USaupja = response.data.data.mb_saupja;
                    MUserInfo.U_C_Name = response.data.data.mb_com_name;
                    MUserInfo.UUptae = response.data.data.mb_uptae;
                    MUserInfo.UJongmok = response.data.data.mb_jongmok;
                    MUserInfo.UBank = response.data.data.mb_bank;
                    MUserInfo.UBankNum = response.data.data.mb_bank_num;
                    MUserInfo.UAccount = response.data.data.mb_account_holder;
                    MUserInfo.ULevel = response.data.data.mb_level;
                    MUserInfo.UBcode = response.data.data.sp_bcode;

                    MUserInfo.IsMaster = response.data.is_master;
                    MUserInfo.UToken = response.data.AccessToken;
                    MUserInfo.UAccessId = response.data.AccessID;

                    // 사용자 마지막 로그인 시간을 업데이트
                    DBClient.Instance.UpdateLastLoginTime();

                    // 사용자 설정을 로드
                    DBClient.Instance.LoadUserSettings();


                    #endregion

                    // 사장님 배달건 송장 업체 리스트
                    await GetUserDelivery();

                    // 자동로그인
                    if (_auto_login_flag)
                    {
                        // Only turns auto-login on. An unchecked box leaves the stored setting as
                        // it was.
                        DBClient.Instance.SetAutoLogin(true);
                    }

                    // The connection result does not stop anything: on failure the code still
                    // hides this form and opens WaitOrdering.
                    if (!await MSingleton.ConnectManager.ConnectAsync())
                    {
                        // 소켓 연결 실패
                    }
                    Hide();
                    _wizet_form?.Hide();
                    // This form is hidden, not closed, and WaitOrdering receives it, so the
                    // instance and its public properties stay alive behind the order screen.
                    new WaitOrdering(this).Show();

                    success = true;
                }
            }
            catch(Exception e)
            {
                _logger.Error("", e);
            }
            finally
            {
                _isLogin = false;
            }

            return success;
        }
        
        /// <summary>
        /// Replaces MDeliveryCompany.UserDeliveryList with the server's list, but only on result
        /// code "1". On any other code, or an error before Clear, the previous list stays. An entry
        /// is marked main when dsl_main is "Y" or "y", because the value is upper-cased before
        /// comparing. If one entry throws while being built, the list keeps the entries added
        /// before it.
        /// </summary>
        private async Task GetUserDelivery()
        {
            try
            {
                var response = await MSingleton.ApiRequest.cmk101_shop_delivery_list();

                if(response.data.resultCode == "1")
                {
                    MDeliveryCompany.UserDeliveryList.Clear();

                    foreach (var d in response.data.list)
                    {
                        MDeliveryCompany.UserDeliveryList.Add(new MDeliveryCompany.Delivery()
                        {
                            DslIndex = d.dsl_idx,
                            Name = d.dc_name,
                            Index = d.dc_idx,
                            Alias = d.dsl_alias,
                            IsMain = d.dsl_main.ToUpper() == "Y"
                        });
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error("", e);
            }
        }
        
        /// <summary>
        /// The clicked button is disabled for the whole attempt and re-enabled in finally, so the
        /// early returns still re-enable it. Login type 2 is the id/password form.
        /// </summary>
        private async void loginBtn_Click(object sender, EventArgs e)
        {
            var btn = sender as Button;
            btn.Enabled = false;

            try
            {
                if (string.IsNullOrEmpty(tbLoginId.Text))
                {
                    MessageBox.Show(this, "아이디를 입력해주세요");
                    return;
                }

                if (string.IsNullOrEmpty(tbPassword.Text))
                {
                    MessageBox.Show(this, "비밀번호를 입력해주세요");
                    return;
                }

                if (await Login(2, tbLoginId.Text, tbPassword.Text))
                {
                    _logger.Info("Login success");
                }
                else
                {
                    MessageBox.Show(this, "로그인에 실패했습니다\r\n아이디와 비밀번호를 확인해주세요");
                }
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
            }
            finally
            {
                btn.Enabled = true;
            }
        }

        /// <summary>
        /// Callers pass 1 for a phone sign-in (empty id and password, phone in loginHp) and 2 for
        /// id/password. A new GUID is sent with each attempt. It returns true only on result code
        /// "1". On other codes it shows the server message itself, so loginBtn_Click's generic
        /// message follows as a second box. An exception returns false with only a log entry.
        /// </summary>
        private async Task<bool> Login(int loginType, string loginId, string loginPassword, string loginHp="")
        {
            var isSuccess = false;

            try
            {
                _isLogin = true;

                MUserInfo.UuuId = Guid.NewGuid().ToString();

                var response = await MSingleton.ApiRequest.cmk006_login(loginType, MUserInfo.UuuId, loginHp, loginId, loginPassword);

                if(response.data.resultCode == "1")
                {
                    #region # 회원정보 세팅
                    MUserInfo.UIdx = response.data.data.mb_idx;
                    MUserInfo.UId = response.data.data.mb_id;
                    // Keeps the typed password in MUserInfo, and UpdateUserPassword below writes
                    // it to the local store.
                    MUserInfo.UPass = loginPassword;
                    MUserInfo.UName = response.data.data.mb_name;
                    MUserInfo.UEmail = response.data.data.mb_email;
                    MUserInfo.UHp = response.data.data.mb_hp;
                    MUserInfo.USaupja = response.data.data.mb_saupja;
                    MUserInfo.U_C_Name = response.data.data.mb_com_name;
                    MUserInfo.UUptae = response.data.data.mb_uptae;
                    MUserInfo.UJongmok = response.data.data.mb_jongmok;
                    MUserInfo.UBank = response.data.data.mb_bank;
                    MUserInfo.UBankNum = response.data.data.mb_bank_num;
                    MUserInfo.UAccount = response.data.data.mb_account_holder;
                    MUserInfo.ULevel = response.data.data.mb_level;
                    MUserInfo.UStatus = response.data.data.mb_status;
                    MUserInfo.UBcode = response.data.data.sp_bcode;

                    MUserInfo.IsMaster = response.data.is_master;
                    MUserInfo.UToken = response.data.AccessToken;
                    MUserInfo.UAccessId = response.data.AccessID;
                    // Stored as text ("1" or "2") so a later automatic sign-in can send it back
                    // through GetMemberInfo.
                    MUserInfo.UloginType = loginType.ToString();

                    // 사용자 정보 업데이트
                    DBClient.Instance.UpdateUser();

                    // 사용자 마지막 로그인 시간을 업데이트
                    DBClient.Instance.UpdateLastLoginTime();

                    // 사용자 설정을 로드
                    DBClient.Instance.LoadUserSettings();

                    // 사용자 비밀번호 업데이트
                    DBClient.Instance.UpdateUserPassword(loginPassword);

                    #endregion

                    // 사장님 배달건 송장 업체 리스트
                    await GetUserDelivery();

                    // 자동로그인 (체크 해제 시 해제)
                    DBClient.Instance.SetAutoLogin(_auto_login_flag);

                    if(!await MSingleton.ConnectManager.ConnectAsync())
                    {
                        // 소켓 연결 실패
                    }

                    Hide();
                    _wizet_form?.Hide();
                    new WaitOrdering(this).Show();

                    isSuccess = true; 
                }
                else
                {
                    var message = response.data.resultMsg;

                    // This box has no owner form, unlike the other message boxes here.
                    MessageBox.Show("로그인에 실패했습니다\r\n" + message);
                    _logger.Info(message);

                    isSuccess = false;
                }
            }
            catch(Exception e)
            {
                _logger.Error("Login 오류 ", e);
            }
            finally
            {
                _isLogin = false;
            }

            return isSuccess;
        }
        
        /// <summary>
        /// The close button only shows the in-form confirmation panel. btExitOk_Click does the
        /// actual Close.
        /// </summary>
        private void btnWindowClose_Click(object sender, EventArgs e)
        {
            _logger.Info("btnWindowClose_Click");
            closeMessagePanel.Visible = true;
            closeMessagePanel.BringToFront();
        }

        private void btExitOk_Click(object sender, EventArgs e)
        {
            _logger.Info("btExitOk_Click");
            Close();
        }

        private void btExitCancel_Click(object sender, EventArgs e)
        {
            _logger.Info("btExitCancel_Click");
            // SendToBack keeps the hidden panel from covering idPan and phonePan at the same place
            // in the z-order.
            closeMessagePanel.Visible = false;
            closeMessagePanel.SendToBack();
        }

        private void btnWindowMax_Click(object sender, EventArgs e)
        {
            _logger.Info("btnWindowMax_Click");
            // Switches between Normal and Maximized.
            WindowState = WindowState == FormWindowState.Normal ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        private void btnWindowMin_Click(object sender, EventArgs e)
        {
            _logger.Info("btnWindowMin_Click");
            WindowState = FormWindowState.Minimized;
            // While this form is minimized the helper form stays visible. LoginForm_Activated
            // hides it again on return.
            _wizet_form.Visible = true;
        }

        /// <summary>
        /// Wired to label1 and button7, the unchecked pair. Checking auto-login shows button3 and
        /// label4, the checked pair at the same spot, on top of them.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            _auto_login_flag = true;
            button3.Show();
            label4.Show();
        }

        /// <summary>
        /// Wired to button3 and label4. Hiding the checked pair reveals the unchecked label1 and
        /// button7 underneath.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            _auto_login_flag = false;
            button3.Hide();
            label4.Hide();
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the press position relative to panel1 as the drag anchor.
            _mouse_point = new Point(e.X, e.Y);
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Moves the form by how far the cursor moved from the anchor. For example, anchor
                // (100,20) and cursor (110,25) add 10 to Left and 5 to Top. panel1 moves with the
                // form, so the anchor stays valid during the drag.
                Location = new Point(this.Left - (_mouse_point.X - e.X), this.Top - (_mouse_point.Y - e.Y));
            }
        }

        private void closeMessagePanel_Paint(object sender, PaintEventArgs e)
        {
            // Paints a one-pixel solid border on all four sides of the confirmation panel.
            ControlPaint.DrawBorder(e.Graphics, closeMessagePanel.ClientRectangle,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid,
                                Color.FromArgb(31, 34, 45), 1, ButtonBorderStyle.Solid
                                );
        }

        /// <summary>
        /// idPan and phonePan sit at the same location, so switching means showing one and hiding
        /// the other.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            idPan.Visible = false;
            phonePan.Visible = true;
        }

        private void button6_Click(object sender, EventArgs e)
        {
            idPan.Visible = true;
            phonePan.Visible = false;
        }

        /// <summary>
        /// The phone panel's checked pair (button2 and label9). Unchecking hides them to reveal
        /// button5 and label8. The flag is shared with the id panel, but that panel's checkbox
        /// visuals are not updated here.
        /// </summary>
        private void label9_Click_1(object sender, EventArgs e)
        {
            _auto_login_flag = false;
            label9.Visible = false;
            button2.Visible = false;
        }

        /// <summary>
        /// Wired to button5 and label8. Re-checks auto-login and shows the checked pair again.
        /// </summary>
        private void label8_Click(object sender, EventArgs e)
        {
            _auto_login_flag = true;
            label9.Visible = true;
            button2.Visible = true;
        }

        /// <summary>
        /// Sends a code only while VerifiedByPhone is 0; a click after that does nothing. On
        /// success it reveals the code row, moves the auto-login row to y 214 and the login button
        /// to y 256 below it, enables the auto-login box, and restyles button8 as active and
        /// button9 as used. On failure the server message is shown and logged.
        /// </summary>
        private async void button9_Click(object sender, EventArgs e)
        {
            if (VerifiedByPhone == 0)
            {
                var response = await MSingleton.ApiRequest.cmk004_hp_send_certify("1", phontbx.Text);

                if (response.data.resultCode == "1")
                {
                    VerifiedByPhone = 1;

                    label11.Visible = true;
                    label14.Visible = true;
                    authenticationNumberTbx.Visible = true;
                    authenticationCheckBtn.Visible = true;

                    button2.Location = new Point(button2.Location.X, 214);
                    button5.Location = new Point(button5.Location.X, 214);
                    button6.Location = new Point(button6.Location.X, 214);
                    button8.Location = new Point(button8.Location.X, 256);
                    label9.Location = new Point(label9.Location.X, 217);
                    label8.Location = new Point(label8.Location.X, 217);

                    label9.Enabled = true;

                    button2.Enabled = true;

                    button2.FlatAppearance.BorderColor = Color.Black;
                    button2.Image = Properties.Resources.Icon_check5;

                    button8.FlatAppearance.BorderColor = Color.Black;
                    button8.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 188, 47);
                    button8.FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 188, 47);
                    button8.BackColor = Color.FromArgb(255, 188, 47);
                    button8.ForeColor = Color.White;

                    button9.FlatAppearance.BorderColor = Color.FromArgb(241, 241, 241);
                    button9.BackColor = Color.FromArgb(241, 241, 241);
                    button9.ForeColor = Color.White;
                }
                else
                {
                    MessageBox.Show(this, response.data.resultMsg);

                    _logger.Info(response.data.resultMsg);
                }
            }
        }

        private async void authenticationCheckBtn_Click(object sender, EventArgs e)

        {
            // The server checks the typed phone number together with the typed code.
            var response = await MSingleton.ApiRequest.cmk005_hp_certify(phontbx.Text, authenticationNumberTbx.Text);

            if (response.data.resultCode == "1")
            {
                LoginedByPhone = true;
                // Remembers the accepted code so button8_Click can tell if the box was edited
                // afterwards.
                _auth_number = authenticationNumberTbx.Text;

                var msg = "인증 성공";
                MessageBox.Show(this, msg);
                _logger.Info(msg);
            }
            else
            {
                LoginedByPhone = false;

                var msg = "인증번호가 맞지 않습니다";

                MessageBox.Show(this, msg);
                _logger.Info(msg);
            }
        }



        /// <summary>
        /// Requires a code to have been sent. When a code has been accepted, the code box must
        /// still hold that same code. It then signs in with type 1 and the phone number. On failure
        /// it clears both phone flags and gives button9 its send colours back, so a new code can be
        /// requested.
        /// </summary>
        private async void button8_Click(object sender, EventArgs e)//폰 로그인
        {
            var btn = sender as Button;

            try
            {
                #region #
                btn.Enabled = false;

                if (VerifiedByPhone == 0)
                {
                    MessageBox.Show(this, "핸드폰 인증을 다시 해주세요");
                    // Returns before Login, so the finally block re-enables the button.
                    phonePan.Focus();
                    return;
                }

                if (LoginedByPhone)
                {
                    if (_auth_number != authenticationNumberTbx.Text)
                    {
                        var msg = "인증번호를 확인 해주세요.";
                        MessageBox.Show(this, msg);
                        _logger.Info(msg);
                        return;
                    }
                }

                if (await Login(1, "", "", phontbx.Text))
                {
                    _logger.Info("Login success");
                }
                else
                {
                    LoginedByPhone = false;
                    VerifiedByPhone = 0;

                    button9.FlatAppearance.BorderColor = Color.FromArgb(255, 188, 47);
                    button9.BackColor = Color.FromArgb(255, 188, 47);
                    button9.ForeColor = Color.White;
                }
                #endregion
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
            }
            finally
            {
                btn.Enabled = true;
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            MSingleton.ChatHelper.RemoteHelper();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            MSingleton.ChatHelper.ChattingHelper();
        }

        #region # 패치 체크

        // 패치 체크
        private async Task<bool> PatchCheck()
        {
            bool isProgramRun = false;

            try
            {
                var response = await MSingleton.ApiRequest.cmk000_get_version_async();

                if (response.success && !String.IsNullOrEmpty(response.data.versionCode))
                {
                    #region # PROGRAM BUILD 확인 
                    // 프로그램 버전이 서버 버전보다 낮다면 패치프로그램 실행
                    // 프로그램 버전에서 마지막 숫자가 빌드버전
                    string pVersion = WELVOTO_VERSION ?? "0.0.0";
                    // A null version falls back to "0.0.0", which gives build 0, so any positive
                    // server build triggers the update branch.
                    int appVBuildNum = StringExtenstions.ToInteger(pVersion.Split('.').Last());

                    int serverVBuildNum = response.data.versionCode.ToInteger();

                    _logger.Info($"ProgramVersion: {pVersion}|{appVBuildNum}|MINOR VERSION: {WELVOTO_MINOR_VERSION}");

                    // 버전 정보를 파일에 저장
                    string versionFilePath = Path.Combine(MSingleton.ExecFolder, "version.txt");
                    // Writes "version|build", for example "2.1.59|59", overwriting the file
                    // because append is false. A write failure is only logged as a warning and
                    // does not stop the check.
                    try
                    {
                        using (StreamWriter sw = new StreamWriter(versionFilePath, false))
                        {
                            sw.Write($"{pVersion}|{appVBuildNum}");
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn("version.txt 저장 실패", ex);
                    }

                    lbVersionInfor.Text = $"버전정보 {pVersion}";
                    lbSupportCenter.Text = $"고객센터 {MSingleton.FormHelper.SupportCenter}";

                    if (appVBuildNum < serverVBuildNum)
                    {
                        // 패치 파일이 존재하면 실행
                        _logger.Info($"업데이트 필요 - 현재 빌드: {appVBuildNum}, 서버 빌드: {serverVBuildNum}");

                        if (!MSingleton.IsDevelopment)
                        {
                            // The patcher's file name comes from configuration and is resolved
                            // against the executable folder.
                            string execFile = MSingleton.CfgHelper.GetString("Execution.File.Lanvero.Patch");
                            string patchPath = Path.Combine(MSingleton.ExecFolder, execFile);

                            if (File.Exists(patchPath))
                            {
                                Process.Start(new ProcessStartInfo { FileName = patchPath, Arguments = null });
                                // The form closes right after starting the patcher. Returning
                                // false keeps LoginForm_Shown from trying an automatic sign-in.
                                Close();
                                return false;
                            }
                            else
                            {
                                MessageBox.Show(this, "패치 파일이 존재하지 않습니다.");
                            }
                        }
                    }
                    #endregion

                    isProgramRun = true;
                }
                else
                {
                    // A failed version check shows the server message (or a default text when
                    // there is no body) and returns false, so the form stays open without an
                    // automatic sign-in.
                    MessageBox.Show(this, response.data?.resultMsg ?? "버전 확인 실패");
                    _logger.Info(response.data?.resultMsg ?? "버전 확인 실패");
                }

                return isProgramRun;
            }
            catch (Exception ex)
            {
                _logger.Error("패치 프로그램 실행 중 오류 발생", ex);
                return false;
            }
        }
        #endregion

        #region # 프로그램 초기화
        // 프로그램 초기화
        private bool InitializeProgram()
        {
            bool isInitialized = false;

            try
            {
                // 폰트 리소스 로드 및 설치
                MSystemFont.LoadFontsFromResources();

                // Returns at once; the copy runs on a pool thread, so it can still be going while
                // the form shows.
                CheckPatcherZip();

                // Must come before the form is activated or minimized, because LoginForm_Activated
                // and btnWindowMin_Click use _wizet_form without a null check.
                _wizet_form = new WizetForm(this, null);

                // Runs before fontAssign, which reads the MSystemFont font fields.
                MSystemFont.FontCreate(AutoScaleMode);

                fontAssign();

                isInitialized = true;
            }
            catch (Exception e)
            {
                _logger.Error("", e);
            }

            return isInitialized;
        }

        /// <summary>
        /// SQLite.zip 파일의 압축을 해제하는 메서드
        /// </summary>
        private void ExtractSQLiteZip()
        {
            _logger.Info("SQLite.zip 압축 해제 작업 시작...");

            try
            {
                string sqliteZipPath = Path.Combine(MSingleton.ExecFolder, "SQLite.zip");

                if (File.Exists(sqliteZipPath))
                {
                    _logger.Info($"SQLite.zip 파일 발견: {sqliteZipPath}");

                    // FastZip을 사용한 ZIP 압축 해제
                    FastZip fastZip = new FastZip();
                    fastZip.ExtractZip(sqliteZipPath, MSingleton.ExecFolder, null);

                    _logger.Info("SQLite.zip 압축 해제 완료");

                    // ZIP 파일 삭제
                    File.Delete(sqliteZipPath);
                    _logger.Info("SQLite.zip 파일 삭제 완료");
                }
                else
                {
                    _logger.Info("SQLite.zip 파일이 존재하지 않음 - 압축 해제 작업 건너뜀");
                }
            }
            catch (Exception ex)
            {
                _logger.Error("SQLite.zip 압축 해제 작업 중 오류 발생", ex);
            }
        }

        /// <summary>
        /// Patcher.zip 파일의 압축을 해제하는 메서드
        /// </summary>
        private void ExtractPatcherZip()
        {
            _logger.Info("Patcher.zip 압축 해제 작업 시작...");

            try
            {
                string patcherZipPath = Path.Combine(MSingleton.ExecFolder, "Patcher.zip");

                if (File.Exists(patcherZipPath))
                {
                    _logger.Info($"Patcher.zip 파일 발견: {patcherZipPath}");

                    // FastZip을 사용한 ZIP 압축 해제
                    FastZip fastZip = new FastZip();
                    fastZip.ExtractZip(patcherZipPath, MSingleton.ExecFolder, null);

                    _logger.Info("Patcher.zip 압축 해제 완료");

                    // ZIP 파일 삭제
                    File.Delete(patcherZipPath);
                    _logger.Info("Patcher.zip 파일 삭제 완료");
                }
                else
                {
                    _logger.Info("Patcher.zip 파일이 존재하지 않음 - 압축 해제 작업 건너뜀");
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Patcher.zip 압축 해제 작업 중 오류 발생", ex);
            }
        }

        /// <summary>
        /// 패처가 다운로드한 파일 중 Patcher 관련 파일들만 LANVERO POS 폴더로 복사하는 메서드
        /// </summary>
        private void CheckPatcherZip()
        {
            _logger.Info("Patcher 관련 파일 복사 작업 시작...");

            Task.Factory.StartNew(() =>
            {
                try
                {
                    string tempPath = Path.Combine(
                        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lanvero"),
                        "Temp");
                    
                    string execFolderPath = MSingleton.ExecFolder;

                    if (Directory.Exists(tempPath))
                    {
                        // 이름에 LanveroSetup이 포함된 폴더들 찾기
                        var lanveroSetupDirs = Directory.GetDirectories(tempPath)
                            .Where(dir => Path.GetFileName(dir).Contains("LanveroSetup"))
                            .ToList();

                        _logger.Info($"찾은 패처 폴더 수: {lanveroSetupDirs.Count}");

                        foreach (string setupDir in lanveroSetupDirs)
                        {
                            _logger.Info($"패처 폴더 처리 중: {setupDir}");

                            // 해당 폴더에서 Patcher가 포함된 파일들 찾아서 복사
                            var patcherFiles = Directory.GetFiles(setupDir, "*", SearchOption.AllDirectories)
                                .Where(file => 
                                {
                                    // The test ignores case and matches "patcher" anywhere in the
                                    // name, for example "Patcher.exe" or "MyPatcher.dll".
                                    string fileName = Path.GetFileName(file).ToLowerInvariant();
                                    // 파일 이름이 patcher로 시작하거나 patcher를 포함하는 파일
                                    return fileName.StartsWith("patcher") || 
                                           fileName.Contains("patcher");
                                })
                                .ToList();

                            _logger.Info($"찾은 패처 관련 파일 수: {patcherFiles.Count}");

                            int successCount = 0;
                            int failCount = 0;
                            List<string> failedFiles = new List<string>();

                            foreach (string sourceFile in patcherFiles)
                            {
                                try
                                {
                                    string fileName = Path.GetFileName(sourceFile);
                                    // Files from any subfolder land flat in the executable folder.
                                    // When two have the same name, the one copied later overwrites
                                    // the earlier.
                                    string destPath = Path.Combine(execFolderPath, fileName);

                                    // 파일 복사 (기존 파일이 있으면 덮어쓰기)
                                    File.Copy(sourceFile, destPath, true);
                                    successCount++;
                                    _logger.Info($"패처 파일 복사 성공: {fileName}");
                                }
                                catch (Exception ex)
                                {
                                    failCount++;
                                    failedFiles.Add(Path.GetFileName(sourceFile));
                                    _logger.Warn($"패처 파일 복사 실패: {Path.GetFileName(sourceFile)}", ex);
                                }
                            }

                            _logger.Info($"패처 파일 복사 완료 - 성공: {successCount}개, 실패: {failCount}개");

                            if (failedFiles.Count > 0)
                            {
                                _logger.Warn("=== 복사 실패한 패처 파일 목록 ===");
                                foreach (string failedFile in failedFiles)
                                {
                                    _logger.Warn($"실패: {failedFile}");
                                }
                                _logger.Warn("============================");
                            }

                            // 패처 폴더 삭제 시도
                            try
                            {
                                // The setup folder is deleted even when some copies failed. A
                                // failed delete is logged and the next folder is still processed.
                                Directory.Delete(setupDir, true);
                                _logger.Info($"패처 폴더 삭제 완료: {setupDir}");
                            }
                            catch (Exception ex)
                            {
                                _logger.Error($"패처 폴더 삭제 실패: {setupDir}", ex);
                            }
                        }
                    }
                    else
                    {
                        _logger.Info("임시 폴더가 존재하지 않음 - 패처 파일 복사 작업 건너뜀");
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("패처 파일 복사 작업 중 오류 발생", ex);
                }
            });
        }
        #endregion

        #region # 폰트 관련 

        // 폰트 적용
        private void fontAssign()
        {
            datePrint.Font = MSystemFont.nfont_m_16;
            lblUserID.Font = MSystemFont.nfont_m_16;
            lblUserPW.Font = MSystemFont.nfont_m_16;
            label10.Font = MSystemFont.nfont_m_16;
            label14.Font = MSystemFont.nfont_m_16;

            label4.Font = MSystemFont.nfont_m_12;
            lbVersionInfor.Font = MSystemFont.nfont_m_12;
            lbSupportCenter.Font = MSystemFont.nfont_m_12;
            label1.Font = MSystemFont.nfont_m_12;
            label8.Font = MSystemFont.nfont_m_12;
            label9.Font = MSystemFont.nfont_m_12;

            phontbx.Font = MSystemFont.nfont_m_22;
            authenticationNumberTbx.Font = MSystemFont.nfont_m_22;
            authenticationCheckBtn.Font = MSystemFont.nfont_m_22;
            tbLoginId.Font = MSystemFont.nfont_m_22;
            tbPassword.Font = MSystemFont.nfont_m_22;
            loginBtn.Font = MSystemFont.nfont_m_22;
            button8.Font = MSystemFont.nfont_m_22;

            button9.Font = MSystemFont.nfont_m_18;

            button1.Font = MSystemFont.nfont_r_12;
            button6.Font = MSystemFont.nfont_r_12;

            btExitOk.Font = MSystemFont.nfont_b_18;
            btExitCancel.Font = MSystemFont.nfont_b_18;
            label87.Font = MSystemFont.nfont_b_18;

            label12.Font = MSystemFont.nfont_b_18;
            button10.Font = MSystemFont.nfont_b_16;
        }

        #endregion

        #region # Window Hook

        /// <summary>
        /// Handles the message another started instance sends to this window. It restores a
        /// minimized window and briefly sets TopMost so the window comes above all others. It then
        /// flashes the window and returns without calling the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //인스턴스가 이미 존재할 경우 WM_SHOWFIRSTINSTANCE를 받는다.
            if (m.Msg == SingleInstance.WM_SHOWFIRSTINSTANCE)
            {
                _logger.Info("WM_SHOWFIRSTINSTANCE 메시지를 받았습니다. 폼을 활성화합니다.");

                // 먼저 윈도우 상태를 확인하여 최소화되어 있다면 복원
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }

                // TopMost를 잠시 true로 설정하여 다른 모든 창 위로 올림
                TopMost = true;
                Focus();
                BringToFront();
                Activate();
                // TopMost is reset right away so the form does not stay above other windows.
                TopMost = false;

                // 윈도우 깜빡임 효과
                WinNativeApi.FlashWindowEx(this);
                return;
            }
            base.WndProc(ref m);
        }
        #endregion

        /// <summary>
        /// Releases designer components only. The two timers are not in components and are released
        /// by ResourceClean.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.lblUserID = new System.Windows.Forms.Label();
            this.lblUserPW = new System.Windows.Forms.Label();
            this.datePrint = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.btnWindowMax = new System.Windows.Forms.Button();
            this.btnWindowMin = new System.Windows.Forms.Button();
            this.btnWindowClose = new System.Windows.Forms.Button();
            this.menuOpenBtn = new System.Windows.Forms.Button();
            this.menuCloseBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button11 = new System.Windows.Forms.Button();
            this.lbSupportCenter = new System.Windows.Forms.Label();
            this.lbVersionInfor = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.loginBtn = new System.Windows.Forms.Button();
            this.tbLoginId = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.closeMessagePanel = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.btExitCancel = new System.Windows.Forms.Button();
            this.btExitOk = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.idPan = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.phonePan = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.authenticationCheckBtn = new System.Windows.Forms.Button();
            this.phontbx = new System.Windows.Forms.TextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.button6 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.authenticationNumberTbx = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.button10 = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.panel2.SuspendLayout();
            this.closeMessagePanel.SuspendLayout();
            this.panel4.SuspendLayout();
            this.idPan.SuspendLayout();
            this.phonePan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.Location = new System.Drawing.Point(15, 9);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(41, 12);
            this.lblUserID.TabIndex = 2;
            this.lblUserID.Text = "아이디";
            // 
            // lblUserPW
            // 
            this.lblUserPW.AutoSize = true;
            this.lblUserPW.Location = new System.Drawing.Point(15, 115);
            this.lblUserPW.Name = "lblUserPW";
            this.lblUserPW.Size = new System.Drawing.Size(53, 12);
            this.lblUserPW.TabIndex = 4;
            this.lblUserPW.Text = "비밀번호";
            // 
            // datePrint
            // 
            this.datePrint.AutoSize = true;
            this.datePrint.ForeColor = System.Drawing.Color.White;
            this.datePrint.Location = new System.Drawing.Point(669, 21);
            this.datePrint.Name = "datePrint";
            this.datePrint.Size = new System.Drawing.Size(103, 12);
            this.datePrint.TabIndex = 9;
            this.datePrint.Text = "05.30(일) 21:32:00";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.btnWindowMax);
            this.panel1.Controls.Add(this.btnWindowMin);
            this.panel1.Controls.Add(this.btnWindowClose);
            this.panel1.Controls.Add(this.datePrint);
            this.panel1.Controls.Add(this.menuOpenBtn);
            this.panel1.Controls.Add(this.menuCloseBtn);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 68);
            this.panel1.TabIndex = 10;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::Lanvero.POS.Properties.Resources.그룹_38;
            this.pictureBox5.Location = new System.Drawing.Point(926, 25);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(6, 6);
            this.pictureBox5.TabIndex = 16;
            this.pictureBox5.TabStop = false;
            // 
            // btnWindowMax
            // 
            this.btnWindowMax.BackColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.btnWindowMax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWindowMax.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.btnWindowMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWindowMax.Image = global::Lanvero.POS.Properties.Resources.Fill_11;
            this.btnWindowMax.Location = new System.Drawing.Point(888, 0);
            this.btnWindowMax.Name = "btnWindowMax";
            this.btnWindowMax.Size = new System.Drawing.Size(68, 68);
            this.btnWindowMax.TabIndex = 12;
            this.btnWindowMax.UseVisualStyleBackColor = true;
            this.btnWindowMax.Click += new System.EventHandler(this.btnWindowMax_Click);
            // 
            // btnWindowMin
            // 
            this.btnWindowMin.BackColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.btnWindowMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWindowMin.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.btnWindowMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWindowMin.Image = global::Lanvero.POS.Properties.Resources.Icon_minus_outline5;
            this.btnWindowMin.Location = new System.Drawing.Point(820, 0);
            this.btnWindowMin.Name = "btnWindowMin";
            this.btnWindowMin.Size = new System.Drawing.Size(68, 68);
            this.btnWindowMin.TabIndex = 11;
            this.btnWindowMin.UseVisualStyleBackColor = true;
            this.btnWindowMin.Click += new System.EventHandler(this.btnWindowMin_Click);
            // 
            // btnWindowClose
            // 
            this.btnWindowClose.BackColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.btnWindowClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWindowClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.btnWindowClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWindowClose.Image = global::Lanvero.POS.Properties.Resources.Icon_multiply_outline;
            this.btnWindowClose.Location = new System.Drawing.Point(956, 0);
            this.btnWindowClose.Name = "btnWindowClose";
            this.btnWindowClose.Size = new System.Drawing.Size(68, 68);
            this.btnWindowClose.TabIndex = 10;
            this.btnWindowClose.UseVisualStyleBackColor = true;
            this.btnWindowClose.Click += new System.EventHandler(this.btnWindowClose_Click);
            // 
            // menuOpenBtn
            // 
            this.menuOpenBtn.BackColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.menuOpenBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.menuOpenBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.menuOpenBtn.Image = global::Lanvero.POS.Properties.Resources.그룹_582;
            this.menuOpenBtn.Location = new System.Drawing.Point(0, 0);
            this.menuOpenBtn.Name = "menuOpenBtn";
            this.menuOpenBtn.Size = new System.Drawing.Size(68, 68);
            this.menuOpenBtn.TabIndex = 13;
            this.menuOpenBtn.UseVisualStyleBackColor = true;
            this.menuOpenBtn.Visible = false;
            // 
            // menuCloseBtn
            // 
            this.menuCloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.menuCloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.menuCloseBtn.Image = global::Lanvero.POS.Properties.Resources.그룹_5672;
            this.menuCloseBtn.Location = new System.Drawing.Point(0, 0);
            this.menuCloseBtn.Margin = new System.Windows.Forms.Padding(0);
            this.menuCloseBtn.Name = "menuCloseBtn";
            this.menuCloseBtn.Size = new System.Drawing.Size(68, 68);
            this.menuCloseBtn.TabIndex = 19;
            this.menuCloseBtn.UseVisualStyleBackColor = true;
            this.menuCloseBtn.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(49, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "자동 로그인";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.panel2.Controls.Add(this.button11);
            this.panel2.Controls.Add(this.lbSupportCenter);
            this.panel2.Controls.Add(this.lbVersionInfor);
            this.panel2.Controls.Add(this.button4);
            this.panel2.Location = new System.Drawing.Point(0, 700);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1024, 68);
            this.panel2.TabIndex = 17;
            // 
            // button11
            // 
            this.button11.BackColor = System.Drawing.Color.FromArgb(32, 36, 86);
            this.button11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(32, 36, 86);
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button11.ForeColor = System.Drawing.Color.White;
            this.button11.Image = global::Lanvero.POS.Properties.Resources.channeltalk_2x;
            this.button11.Location = new System.Drawing.Point(733, 14);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(145, 38);
            this.button11.TabIndex = 28;
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // lbSupportCenter
            // 
            this.lbSupportCenter.AutoSize = true;
            this.lbSupportCenter.Location = new System.Drawing.Point(144, 26);
            this.lbSupportCenter.Name = "lbSupportCenter";
            this.lbSupportCenter.Size = new System.Drawing.Size(57, 12);
            this.lbSupportCenter.TabIndex = 2;
            this.lbSupportCenter.Text = "고객센터 ";
            // 
            // lbVersionInfor
            // 
            this.lbVersionInfor.AutoSize = true;
            this.lbVersionInfor.Location = new System.Drawing.Point(26, 26);
            this.lbVersionInfor.Name = "lbVersionInfor";
            this.lbVersionInfor.Size = new System.Drawing.Size(57, 12);
            this.lbVersionInfor.TabIndex = 1;
            this.lbVersionInfor.Text = "버전정보 ";
            // 
            // button4
            // 
            this.button4.Enabled = false;
            this.button4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = global::Lanvero.POS.Properties.Resources.ㅣ;
            this.button4.Location = new System.Drawing.Point(119, 21);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(14, 22);
            this.button4.TabIndex = 0;
            this.button4.UseVisualStyleBackColor = true;
            // 
            // loginBtn
            // 
            this.loginBtn.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.loginBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.loginBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.loginBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 150, 0);
            this.loginBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.loginBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loginBtn.ForeColor = System.Drawing.Color.White;
            this.loginBtn.Location = new System.Drawing.Point(15, 265);
            this.loginBtn.Name = "loginBtn";
            this.loginBtn.Size = new System.Drawing.Size(320, 56);
            this.loginBtn.TabIndex = 5;
            this.loginBtn.Text = "로그인";
            this.loginBtn.UseVisualStyleBackColor = false;
            this.loginBtn.Click += new System.EventHandler(this.loginBtn_Click);
            // 
            // tbLoginId
            // 
            this.tbLoginId.BackColor = System.Drawing.Color.White;
            this.tbLoginId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbLoginId.Location = new System.Drawing.Point(20, 54);
            this.tbLoginId.Name = "tbLoginId";
            this.tbLoginId.Size = new System.Drawing.Size(309, 14);
            this.tbLoginId.TabIndex = 20;
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = System.Drawing.Color.White;
            this.tbPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPassword.Location = new System.Drawing.Point(20, 163);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(309, 14);
            this.tbPassword.TabIndex = 21;
            // 
            // button7
            // 
            this.button7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button7.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Location = new System.Drawing.Point(15, 221);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(24, 24);
            this.button7.TabIndex = 22;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.label1_Click);
            // 
            // closeMessagePanel
            // 
            this.closeMessagePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.closeMessagePanel.Controls.Add(this.panel4);
            this.closeMessagePanel.Controls.Add(this.label87);
            this.closeMessagePanel.Controls.Add(this.btExitCancel);
            this.closeMessagePanel.Controls.Add(this.btExitOk);
            this.closeMessagePanel.Location = new System.Drawing.Point(313, 298);
            this.closeMessagePanel.Margin = new System.Windows.Forms.Padding(0);
            this.closeMessagePanel.Name = "closeMessagePanel";
            this.closeMessagePanel.Size = new System.Drawing.Size(414, 216);
            this.closeMessagePanel.TabIndex = 23;
            this.closeMessagePanel.Visible = false;
            this.closeMessagePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.closeMessagePanel_Paint);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(234, 234, 236);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Location = new System.Drawing.Point(1, 1);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(410, 66);
            this.panel4.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(21, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(133, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "해오름 사장님 주문접수";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(21, 88);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(111, 12);
            this.label87.TabIndex = 2;
            this.label87.Text = "종료 하시겠습니까?";
            // 
            // btExitCancel
            // 
            this.btExitCancel.BackColor = System.Drawing.Color.White;
            this.btExitCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExitCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.btExitCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExitCancel.ForeColor = System.Drawing.Color.Black;
            this.btExitCancel.Location = new System.Drawing.Point(10, 142);
            this.btExitCancel.Name = "btExitCancel";
            this.btExitCancel.Size = new System.Drawing.Size(197, 64);
            this.btExitCancel.TabIndex = 1;
            this.btExitCancel.Text = "취소";
            this.btExitCancel.UseVisualStyleBackColor = false;
            this.btExitCancel.Click += new System.EventHandler(this.btExitCancel_Click);
            // 
            // btExitOk
            // 
            this.btExitOk.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.btExitOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btExitOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(31, 33, 45);
            this.btExitOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExitOk.ForeColor = System.Drawing.Color.White;
            this.btExitOk.Location = new System.Drawing.Point(207, 142);
            this.btExitOk.Name = "btExitOk";
            this.btExitOk.Size = new System.Drawing.Size(197, 64);
            this.btExitOk.TabIndex = 0;
            this.btExitOk.Text = "확인";
            this.btExitOk.UseVisualStyleBackColor = false;
            this.btExitOk.Click += new System.EventHandler(this.btExitOk_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label4.Location = new System.Drawing.Point(49, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "자동 로그인";
            this.label4.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(15, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(320, 56);
            this.label5.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(15, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(320, 56);
            this.label6.TabIndex = 26;
            // 
            // button1
            // 
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Location = new System.Drawing.Point(210, 221);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 26);
            this.button1.TabIndex = 14;
            this.button1.Text = " 휴대폰으로 로그인";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // idPan
            // 
            this.idPan.Controls.Add(this.tbPassword);
            this.idPan.Controls.Add(this.lblUserPW);
            this.idPan.Controls.Add(this.tbLoginId);
            this.idPan.Controls.Add(this.label6);
            this.idPan.Controls.Add(this.lblUserID);
            this.idPan.Controls.Add(this.button1);
            this.idPan.Controls.Add(this.loginBtn);
            this.idPan.Controls.Add(this.label5);
            this.idPan.Controls.Add(this.label4);
            this.idPan.Controls.Add(this.label1);
            this.idPan.Controls.Add(this.button3);
            this.idPan.Controls.Add(this.button7);
            this.idPan.Location = new System.Drawing.Point(334, 278);
            this.idPan.Name = "idPan";
            this.idPan.Size = new System.Drawing.Size(347, 339);
            this.idPan.TabIndex = 27;
            // 
            // button3
            // 
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::Lanvero.POS.Properties.Resources.Icon_check5;
            this.button3.Location = new System.Drawing.Point(15, 221);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(24, 24);
            this.button3.TabIndex = 15;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // phonePan
            // 
            this.phonePan.Controls.Add(this.label14);
            this.phonePan.Controls.Add(this.button8);
            this.phonePan.Controls.Add(this.authenticationCheckBtn);
            this.phonePan.Controls.Add(this.phontbx);
            this.phonePan.Controls.Add(this.button9);
            this.phonePan.Controls.Add(this.label10);
            this.phonePan.Controls.Add(this.button6);
            this.phonePan.Controls.Add(this.label7);
            this.phonePan.Controls.Add(this.button2);
            this.phonePan.Controls.Add(this.label9);
            this.phonePan.Controls.Add(this.button5);
            this.phonePan.Controls.Add(this.label8);
            this.phonePan.Controls.Add(this.authenticationNumberTbx);
            this.phonePan.Controls.Add(this.label11);
            this.phonePan.Location = new System.Drawing.Point(334, 278);
            this.phonePan.Name = "phonePan";
            this.phonePan.Size = new System.Drawing.Size(347, 339);
            this.phonePan.TabIndex = 27;
            this.phonePan.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 111);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 38;
            this.label14.Text = "인증번호";
            this.label14.Visible = false;
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.White;
            this.button8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.button8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.ForeColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.button8.Location = new System.Drawing.Point(15, 160);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(320, 56);
            this.button8.TabIndex = 32;
            this.button8.Text = "로그인";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // authenticationCheckBtn
            // 
            this.authenticationCheckBtn.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.authenticationCheckBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.authenticationCheckBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.authenticationCheckBtn.ForeColor = System.Drawing.Color.White;
            this.authenticationCheckBtn.Location = new System.Drawing.Point(259, 145);
            this.authenticationCheckBtn.Name = "authenticationCheckBtn";
            this.authenticationCheckBtn.Size = new System.Drawing.Size(75, 54);
            this.authenticationCheckBtn.TabIndex = 36;
            this.authenticationCheckBtn.Text = "확 인";
            this.authenticationCheckBtn.UseVisualStyleBackColor = false;
            this.authenticationCheckBtn.Visible = false;
            this.authenticationCheckBtn.Click += new System.EventHandler(this.authenticationCheckBtn_Click);
            // 
            // phontbx
            // 
            this.phontbx.BackColor = System.Drawing.Color.White;
            this.phontbx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.phontbx.Location = new System.Drawing.Point(20, 54);
            this.phontbx.Name = "phontbx";
            this.phontbx.Size = new System.Drawing.Size(237, 14);
            this.phontbx.TabIndex = 21;
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.button9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 188, 47);
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.ForeColor = System.Drawing.Color.White;
            this.button9.Location = new System.Drawing.Point(259, 44);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 54);
            this.button9.TabIndex = 34;
            this.button9.Text = "인 증";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 12);
            this.label10.TabIndex = 33;
            this.label10.Text = "휴대폰 로그인";
            // 
            // button6
            // 
            this.button6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.ForeColor = System.Drawing.Color.Black;
            this.button6.Location = new System.Drawing.Point(222, 118);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(113, 26);
            this.button6.TabIndex = 31;
            this.button6.Text = " 아이디로 로그인";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(15, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(320, 56);
            this.label7.TabIndex = 26;
            // 
            // button2
            // 
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.Enabled = false;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = global::Lanvero.POS.Properties.Resources.Icon_check7;
            this.button2.Location = new System.Drawing.Point(15, 118);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 24);
            this.button2.TabIndex = 27;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.label9_Click_1);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label9.Enabled = false;
            this.label9.Location = new System.Drawing.Point(49, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 12);
            this.label9.TabIndex = 28;
            this.label9.Text = "자동 로그인";
            this.label9.Click += new System.EventHandler(this.label9_Click_1);
            // 
            // button5
            // 
            this.button5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(15, 118);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(24, 24);
            this.button5.TabIndex = 29;
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.label8_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Location = new System.Drawing.Point(49, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 12);
            this.label8.TabIndex = 30;
            this.label8.Text = "자동 로그인";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // authenticationNumberTbx
            // 
            this.authenticationNumberTbx.BackColor = System.Drawing.Color.White;
            this.authenticationNumberTbx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.authenticationNumberTbx.Location = new System.Drawing.Point(20, 155);
            this.authenticationNumberTbx.Name = "authenticationNumberTbx";
            this.authenticationNumberTbx.Size = new System.Drawing.Size(237, 14);
            this.authenticationNumberTbx.TabIndex = 37;
            this.authenticationNumberTbx.Visible = false;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(15, 144);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(320, 56);
            this.label11.TabIndex = 35;
            this.label11.Visible = false;
            // 
            // button10
            // 
            this.button10.BackColor = System.Drawing.Color.FromArgb(67, 142, 255);
            this.button10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(67, 142, 255);
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button10.ForeColor = System.Drawing.Color.White;
            this.button10.Image = global::Lanvero.POS.Properties.Resources.그룹_9190;
            this.button10.Location = new System.Drawing.Point(888, 714);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(113, 38);
            this.button10.TabIndex = 3;
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::Lanvero.POS.Properties.Resources.그룹_6276;
            this.pictureBox3.Location = new System.Drawing.Point(381, 128);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(263, 139);
            this.pictureBox3.TabIndex = 13;
            this.pictureBox3.TabStop = false;
            // 
            // LoginForm
            // 
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.idPan);
            this.Controls.Add(this.closeMessagePanel);
            this.Controls.Add(this.phonePan);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "해오름 접수";
            this.Activated += new System.EventHandler(this.LoginForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.Shown += new System.EventHandler(this.LoginForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.closeMessagePanel.ResumeLayout(false);
            this.closeMessagePanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.idPan.ResumeLayout(false);
            this.idPan.PerformLayout();
            this.phonePan.ResumeLayout(false);
            this.phonePan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Stays null because no designer component is added to it, so the Dispose check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblUserID;

        private System.Windows.Forms.Label lblUserPW;

        private System.Windows.Forms.Button loginBtn;

        private System.Windows.Forms.Label datePrint;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Button btnWindowMax;

        private System.Windows.Forms.Button btnWindowMin;

        private System.Windows.Forms.Button btnWindowClose;

        private System.Windows.Forms.PictureBox pictureBox3;

        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.Label lbSupportCenter;

        private System.Windows.Forms.Label lbVersionInfor;

        private System.Windows.Forms.Button button4;

        private System.Windows.Forms.PictureBox pictureBox5;

        private System.Windows.Forms.Panel closeMessagePanel;

        private System.Windows.Forms.Label label87;

        private System.Windows.Forms.Button btExitCancel;

        private System.Windows.Forms.Button btExitOk;

        public System.Windows.Forms.TextBox tbLoginId;

        private System.Windows.Forms.Button menuOpenBtn;

        private System.Windows.Forms.Button menuCloseBtn;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Button button1;

        public System.Windows.Forms.TextBox tbPassword;

        private System.Windows.Forms.Panel idPan;

        public System.Windows.Forms.TextBox phontbx;

        private System.Windows.Forms.Label label10;

        private System.Windows.Forms.Panel panel4;

        private System.Windows.Forms.Label label12;

        public System.Windows.Forms.TextBox authenticationNumberTbx;

        private System.Windows.Forms.Button button10;

        public System.Windows.Forms.Panel phonePan;

        public System.Windows.Forms.Button button9;

        public System.Windows.Forms.Button button8;

        public System.Windows.Forms.Label label7;

        public System.Windows.Forms.Button authenticationCheckBtn;

        public System.Windows.Forms.Label label11;

        public System.Windows.Forms.Label label8;

        public System.Windows.Forms.Label label9;

        public System.Windows.Forms.Button button2;

        public System.Windows.Forms.Button button5;

        public System.Windows.Forms.Button button6;

        public System.Windows.Forms.Label label14;

        public System.Windows.Forms.Button button3;

        public System.Windows.Forms.Label label1;

        public System.Windows.Forms.Button button7;

        public System.Windows.Forms.Label label4;

        private System.Windows.Forms.Button button11;

        /// <summary>
        /// Created in the constructor, not in InitializeComponent, and disposed in ResourceClean.
        /// </summary>
        private System.Windows.Forms.Timer _googleTimer;

        /// <summary>
        /// Created in the constructor. Its ticks read _isLogin to lock or unlock the inputs.
        /// </summary>
        private System.Windows.Forms.Timer _loginProgressTimer;
    }
}
