using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;

using Lanvero.POS.Data;
using Lanvero.POS.Data.Model;
using Lanvero.POS.Forms;
using Lanvero.POS.Helper;
using Xunit;

namespace Lanvero.Tests
{
    /// <summary>The login window's jobs through LoginForm's own handlers against the stub server.</summary>
    [Collection("pos")]
    public class LoginTests
    {
        private readonly PosFixture _pos;

        public LoginTests(PosFixture pos)
        {
            _pos = pos;
            MessageBoxes.Clear();
        }

        /// <summary>A login window as the program opens it at its start, after its version check.</summary>
        public static LoginForm OpenLoginForm()
        {
            // the member of an earlier login in this process is not there at a start, nor an earlier test's windows
            // (a popup a main window opened just before it was taken away)
            MUserInfo.UId = MUserInfo.UIdx = null;
            Ui.Run(() => Application.OpenForms.Cast<Form>().Where(f => f is WaitOrdering || f is PopUpScreen || f is TranscParentForm || f is WizetForm).ToList().ForEach(f => f.Dispose()));
            var form = Ui.Run(() => { var f = new LoginForm(); f.Show(); return f; });
            Ui.WaitFor(() => form.Controls.Find("lbVersionInfor", true)[0].Text != "버전정보 ");
            return form;
        }

        public static bool MainWindowOpen() => Ui.Run(() => Application.OpenForms.OfType<WaitOrdering>().Any(f => f.Visible));

        /// <summary>Takes the main windows and popups away without ending the program, as the next test needs it.</summary>
        public static void CloseWindows(LoginForm form)
        {
            Ui.Run(() =>
            {
                foreach (var window in Application.OpenForms.Cast<Form>().Where(f => f is WaitOrdering || f is PopUpScreen || f is TranscParentForm || f is WizetForm).ToList())
                    window.Dispose();
                form.Close();
            });
        }

        public static void SetText(Form form, string name, string text) => Ui.Run(() => Ui.Find<TextBox>(form, name).Text = text);

        /// <summary>Logs in with id and password, auto-login ticked or not.</summary>
        public static void LogIn(LoginForm form, bool autoLogin = false)
        {
            // the window takes its inputs back on its next tick after an earlier try
            Ui.WaitFor(() => form.Controls.Find("button3", true)[0].Enabled);
            if (!autoLogin) Ui.Click(form, "button3");
            SetText(form, "tbLoginId", "lanvero");
            SetText(form, "tbPassword", "1234");
            Ui.Click(form, "loginBtn");
            Ui.WaitFor(MainWindowOpen);
        }

        [Fact]
        public void IdAndPasswordLogin()
        {
            var form = OpenLoginForm();
            try
            {
                SetText(form, "tbLoginId", "");
                SetText(form, "tbPassword", "");
                Ui.Click(form, "loginBtn");
                MessageBoxes.WaitFor("아이디를 입력해주세요");

                SetText(form, "tbLoginId", "lanvero");
                Ui.Click(form, "loginBtn");
                MessageBoxes.WaitFor("비밀번호를 입력해주세요");

                SetText(form, "tbPassword", "9999");
                Ui.Click(form, "loginBtn");
                MessageBoxes.WaitFor("아이디 또는 비밀번호가 일치하지 않습니다");
                MessageBoxes.WaitFor("아이디와 비밀번호를 확인해주세요");
                Assert.False(MainWindowOpen());

                LogIn(form);
                Assert.False(Ui.Run(() => form.Visible));
                Assert.Equal("1003", MUserInfo.UIdx);
                Assert.Equal("lanvero", DBClient.Instance.LoadMostRecentUserCredentials().UserId);
                Ui.WaitFor(() => MSingleton.ConnectManager.IsConnected);

                // the password is neither logged nor stored as typed, and the next start still fills it in
                Assert.False(PosFixture.ProgramLog.Logged("mb_pass: 1234") || PosFixture.ProgramLog.Logged("mb_pass: 9999"));
                using (var db = new SQLiteConnection($"Data Source={DBClient.DatabaseFilePath}"))
                {
                    db.Open();
                    Assert.NotEqual("1234", new SQLiteCommand("SELECT user_password FROM users WHERE user_index = '1003'", db).ExecuteScalar());
                }
                Assert.Equal("1234", DBClient.Instance.LoadMostRecentUserCredentials().Password);

                // saving the settings of a member already stored (as the migration does) saves them
                int volume = MUserInfo.SoundVolume;
                MUserInfo.SoundVolume = volume + 10;
                Assert.True(DBClient.Instance.SaveUser());
                MUserInfo.SoundVolume = 0;
                DBClient.Instance.LoadUserSettings();
                Assert.Equal(volume + 10, MUserInfo.SoundVolume);
                MUserInfo.SoundVolume = volume;
                DBClient.Instance.SaveUser();
            }
            finally
            {
                CloseWindows(form);
            }
        }

        [Fact]
        public void PhoneLoginWithSmsCode()
        {
            var form = OpenLoginForm();
            try
            {
                Ui.Click(form, "button1");
                Assert.True(Ui.Run(() => form.Controls.Find("phonePan", true)[0].Visible));
                SetText(form, "phontbx", "010-1234-5678");
                Ui.Click(form, "button9");
                Ui.WaitFor(() => form.Controls.Find("authenticationNumberTbx", true)[0].Visible);
                Ui.Click(form, "button2");
                string code = _pos.Server.SmsCode("01012345678");
                Assert.NotNull(code);

                SetText(form, "authenticationNumberTbx", code == "000000" ? "111111" : "000000");
                Ui.Click(form, "authenticationCheckBtn");
                MessageBoxes.WaitFor("인증번호가 맞지 않습니다");

                SetText(form, "authenticationNumberTbx", code);
                Ui.Click(form, "authenticationCheckBtn");
                MessageBoxes.WaitFor("인증 성공");

                Ui.Click(form, "button8");
                Ui.WaitFor(MainWindowOpen);
                Assert.Equal("010-1234-5678", MUserInfo.UHp);
            }
            finally
            {
                CloseWindows(form);
            }
        }

        [Fact]
        public void AutoLoginFollowsTheTick()
        {
            // a login with the tick off: the next start waits for the user
            var form = OpenLoginForm();
            LogIn(form);
            CloseWindows(form);
            form = OpenLoginForm();
            System.Threading.Thread.Sleep(3000);
            Assert.False(MainWindowOpen());

            // a login with the tick on: the next start logs in by itself (cmk008, with the login's token)
            LogIn(form, autoLogin: true);
            string token = MUserInfo.UToken;
            CloseWindows(form);
            form = OpenLoginForm();
            try
            {
                Ui.WaitFor(MainWindowOpen);
                Assert.Contains(_pos.ServerLog, line => line.Contains("cmk008_get_member_info"));
                Assert.NotEmpty(token);
                Assert.False(PosFixture.ProgramLog.Logged("AccessToken: " + token));
            }
            finally
            {
                CloseWindows(form);
                DBClient.Instance.SetAutoLogin(false);
            }
        }
    
        [Fact]
        public void NewerBuildOnTheServerStartsTheUpdater()
        {
            string probe = Path.Combine(MSingleton.ExecFolder, "PatchProbe.exe");
            StubFixture.WriteMarkerExe(probe);
            File.Delete(probe + ".started");
            // auto-login is ticked, yet the POS that closes for the update does not log in
            var login = OpenLoginForm();
            LogIn(login, autoLogin: true);
            CloseWindows(login);
            string member = MUserInfo.UIdx;
            _pos.Server.State.versionCode = "2";
            try
            {
                int logged = _pos.ServerLog.Count;
                MUserInfo.UId = MUserInfo.UIdx = null;
                var form = Ui.Run(() => { var f = new LoginForm(); f.Show(); return f; });
                Ui.WaitFor(() => File.Exists(probe + ".started"));
                Ui.WaitFor(() => form.IsDisposed);
                Assert.Equal(LoginForm.WELVOTO_VERSION + "|1", File.ReadAllText(Path.Combine(MSingleton.ExecFolder, "version.txt")));
                System.Threading.Thread.Sleep(2000);
                Assert.DoesNotContain(_pos.ServerLog.Skip(logged), line => line.Contains("cmk008_get_member_info"));
                Assert.False(MainWindowOpen());
            }
            finally
            {
                _pos.Server.State.versionCode = "1";
                MUserInfo.UIdx = member;
                DBClient.Instance.SetAutoLogin(false);
            }
        }

        [Fact]
        public void LoginScreenUtilities()
        {
            var form = OpenLoginForm();
            try
            {
                // remote help and chat open their pages in the browser (curl here)
                Ui.Click(form, "button10");
                Ui.Click(form, "button11");
                Ui.WaitFor(() => _pos.ServerLog.Any(x => x.Contains("/stub/remote")) && _pos.ServerLog.Any(x => x.Contains("/stub/chat")));
                // no browser in the settings: the fallback page is asked of the system, and a failure there is no crash
                // (the settings the program reads, changed through Mono's configuration system)
                var system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                var settings = ((Configuration)system.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(system)).AppSettings.Settings;
                string browser = settings["Execution.File.Browser.Chrome"].Value, fallback = settings["Web.Link.Chrome.Url"].Value;
                settings["Execution.File.Browser.Chrome"].Value = "";
                settings["Web.Link.Chrome.Url"].Value = "http://127.0.0.1:18080/stub/remote";
                try
                {
                    Ui.Click(form, "button10");
                }
                finally
                {
                    settings["Execution.File.Browser.Chrome"].Value = browser;
                    settings["Web.Link.Chrome.Url"].Value = fallback;
                }

                // minimise shows the widget; the widget brings the window back
                Ui.Click(form, "btnWindowMin");
                var widget = Ui.Run(() => Application.OpenForms.OfType<WizetForm>().Single());
                Assert.True(Ui.Run(() => widget.Visible));
                Ui.Run(() => typeof(WizetForm).GetMethod("WidgetImage_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(widget, new object[] { null, null }));
                Assert.False(Ui.Run(() => widget.Visible));
                Assert.True(Ui.Run(() => form.Visible));

                // a second start hands the first window the message that brings it back
                Assert.True(SingleInstance.Start());
                SingleInstance.ShowFirstInstance();
                Ui.WaitFor(() => PosFixture.ProgramLog.Logged("WM_SHOWFIRSTINSTANCE"));

                // the exit panel: cancel keeps the window, OK closes it
                Ui.Click(form, "btnWindowClose");
                Assert.True(Ui.Run(() => form.Controls.Find("closeMessagePanel", true)[0].Visible));
                Ui.Click(form, "btExitCancel");
                Assert.False(Ui.Run(() => form.Controls.Find("closeMessagePanel", true)[0].Visible));
                Ui.Click(form, "btnWindowClose");
                Ui.Click(form, "btExitOk");
                Assert.True(Ui.Run(() => form.IsDisposed));
            }
            finally
            {
                CloseWindows(form);
            }
        }
    }
}
