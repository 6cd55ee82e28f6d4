/*
 * Runs a self-update at startup for a Windows Forms launcher. Once its window is shown, it reads
 * the local build number from version.txt beside the executable and asks the patch server for the
 * latest build. When the server's build is higher, it downloads a zip into a per-user temp folder,
 * extracts it and copies its contents over the executable folder. Whatever the outcome, it then
 * launches the main POS executable and ends the process. The long-running steps run on thread-pool
 * tasks and report progress only by writing the shared _statusMsg string, which a 100 ms UI timer
 * copies into the status label. CopyFolder fills _copiedFiles and _failedFiles for the later
 * cleanup step, and the download step records the zip path that exit cleanup deletes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

using log4net;

using Newtonsoft.Json;
using Lanvero.Patcher.Data;
using Lanvero.Patcher.Data.Entity;
using System.Drawing;


namespace Patcher
{
    /// <summary>
    /// Borderless form that hosts the whole update sequence. Its Shown handler drives the flow, and
    /// the process exits from inside that flow rather than by the form being closed.
    /// </summary>
    public class PatchForm : Form
    {
        private ILog _logger = LogManager.GetLogger(typeof(PatchForm));
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread; it is the only path by which
        /// status text reaches the label.
        /// </summary>
        private Timer _timer = new Timer();
        private System.ComponentModel.IContainer components;
        private Label lbTitle;
        private Label lbStatus;
        /// <summary>
        /// Status text written by every step, including those on background tasks, and polled by
        /// Timer_Tick; while it is empty the label keeps its current text.
        /// </summary>
        private string _statusMsg = "";
        /// <summary>
        /// Stays null unless a download finished, so exit cleanup only deletes a zip fetched in
        /// this run.
        /// </summary>
        private string _downloadedZipPath = null; // 다운로드된 압축파일 경로 저장
        /// <summary>
        /// Base URL read from the app config; request paths are appended by plain concatenation, so
        /// it must end with a slash for "update/" and "cmk000_get_version.php" to form valid URLs.
        /// </summary>
        private string _serverUrl = System.Configuration.ConfigurationManager.AppSettings["Server.Patch.Url"];
        /// <summary>
        /// %LocalAppData%\Lanvero\Temp, which holds both the downloaded zip and its extraction
        /// folder; an existing folder is emptied each time the form is constructed.
        /// </summary>
        private string _tempPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lanvero"), "Temp");
        
        // 복사된 파일들을 추적하기 위한 리스트
        private List<string> _copiedFiles = new List<string>();
        /// <summary>
        /// Together with _copiedFiles above, records the outcome of one copy pass: _copiedFiles
        /// holds the full source paths (inside the extraction folder) of files copied, and this
        /// list holds "source -&gt; target (reason)" strings for files skipped.
        /// </summary>
        private List<string> _failedFiles = new List<string>();

        /// <summary>
        /// The timer starts before any status is set; because Timer_Tick skips empty text, the
        /// label keeps its designer text until the first status is written.
        /// </summary>
        public PatchForm()
        {
            InitializeComponent();

            // 타이머 설정
            _timer.Interval = 100; // 100ms로 단축하여 더 부드러운 업데이트
            _timer.Tick += new EventHandler(Timer_Tick);
            _timer.Start();

            // 임시 디렉토리 초기화
            InitializeTempDirectory();
        }

        /// <summary>
        /// Runs before the form is first displayed, replacing the designer's CenterScreen start
        /// with an explicitly computed location.
        /// </summary>
        private void PatchForm_Load(object sender, EventArgs e)
        {
            // 폼 로드 시점에 정확한 위치 설정
            SetStartPosition(this);
        }

        /// <summary>
        /// 임시 디렉토리를 초기화합니다.
        /// </summary>
        private void InitializeTempDirectory()
        {
            try
            {
                // A missing folder is created together with its Lanvero parent, while an existing
                // one is emptied instead; errors are only logged, so the constructor does not
                // throw from here.
                if (!Directory.Exists(_tempPath))
                {
                    Directory.CreateDirectory(_tempPath);
                    _logger.Info("임시 디렉토리 생성: " + _tempPath);
                }
                else
                {
                    // 기존 임시 디렉토리에서 오래된 파일들 정리
                    CleanupTempDirectory();
                }
            }
            catch (Exception ex)
            {
                _logger.Error("임시 디렉토리 초기화 실패: " + _tempPath, ex);
            }
        }

        /// <summary>
        /// 임시 디렉토리를 정리합니다.
        /// </summary>
        private void CleanupTempDirectory()
        {
            // Deletes every file in the tree first and then each top-level subfolder recursively.
            // Each item is tried on its own, so a locked file is logged and skipped while the rest
            // are still removed; the subfolder holding it then fails its recursive delete and is
            // logged too.
            try
            {
                // 임시 디렉토리의 모든 파일과 폴더 삭제
                foreach (string file in Directory.GetFiles(_tempPath, "*", SearchOption.AllDirectories))
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn("임시 파일 삭제 실패: " + file, ex);
                    }
                }

                foreach (string dir in Directory.GetDirectories(_tempPath))
                {
                    try
                    {
                        Directory.Delete(dir, true);
                    }
                    catch (Exception ex)
                    {
                        _logger.Warn("임시 디렉토리 삭제 실패: " + dir, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("임시 디렉토리 정리 중 오류 발생", ex);
            }
        }

        /// <summary>
        /// Drives the update sequence. As an async void event handler its awaits resume on the UI
        /// thread, so the form keeps painting while work runs on background tasks. The outer catch
        /// stops an exception from reaching the message loop, and the finally always hands off to
        /// StartMainApplication, which ends the process.
        /// </summary>
        private async void PatchForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Lets pending paint messages run so the form is drawn before the status and wait
                // cursor change.
                Application.DoEvents();
                _statusMsg = "업데이트를 시작합니다";
                _logger.Info("패치 프로세스 시작");

                this.Cursor = Cursors.WaitCursor;
                // Holds the start message on screen for three seconds; the await keeps the window
                // responsive meanwhile.
                await Task.Delay(3000);

                // 현재 버전 확인
                int current_version = GetCurrentVersion();
                _logger.Info(string.Format("현재 빌드 번호: {0}", current_version));

                // 서버에서 버전 정보 확인
                _statusMsg = "최신 버전 확인 중...";
                var versionResponse = await cmk000_get_version_async();

                // success is set only when the server reply was both fetched and parsed; otherwise
                // resultMsg carries a message meant for the user.
                if (versionResponse.success)
                {
                    // 문자열 버전을 정수로 변환하여 비교
                    int server_build = ToInteger(versionResponse.data.versionCode);
                    // Both sides compare as integers: a local version.txt of "1.2.3|45" gives 45
                    // and a server versionCode of "46" gives 46, so the update runs. A versionCode
                    // that does not parse becomes 0, which triggers an update only when the local
                    // value is negative, as with an empty version.txt (-1).
                    _logger.Info(string.Format("서버 버전: {0}, 현재 버전: {1}", server_build, current_version));

                    // 버전 비교 - 정수로 변환하여 비교
                    if (current_version < server_build)
                    {
                        _logger.Info("업데이트가 필요합니다");
                        await PerformUpdateAsync(versionResponse.data);
                    }
                    else
                    {
                        _statusMsg = "최신 버전입니다... 프로그램을 실행합니다";
                        _logger.Info("이미 최신 버전입니다");
                    }
                }
                else
                {
                    // Shows the connection message prepared by cmk000_get_version_async; the
                    // sequence still goes on to launch the main program.
                    _statusMsg = versionResponse.data.resultMsg;
                    _logger.Error("버전 확인 실패: " + versionResponse.data.resultMsg);
                }

                // Keeps the final status readable for three seconds before the launch.
                await Task.Delay(3000);
            }
            catch (Exception ex)
            {
                _statusMsg = "업데이트 중 오류가 발생했습니다";
                _logger.Error("패치 프로세스 중 오류 발생", ex);
            }
            finally
            {
                // Restores the cursor and launches the main program on every path, whether the
                // update succeeded, was skipped or failed.
                this.Cursor = Cursors.Default;
                await StartMainApplication();
            }
        }

        private int GetCurrentVersion()
        {
            try
            {
                string version_file = Path.Combine(GetExecutableFolderPath(), "version.txt");
                if (!File.Exists(version_file))
                {
                    Version v = Assembly.GetExecutingAssembly().GetName().Version;
                    var version_txt = string.Format("{0}.{1}.{2}|{3}", v.Major, v.Minor, v.Revision, v.Revision);
                    File.WriteAllText(version_file, version_txt);
                    _logger.Info("버전 파일 생성: " + version_txt);
                    return v.Revision;
                }
                else
                {
                    string version_text = File.ReadAllText(version_file);
                    // Reads field 1 of the "|"-separated text: "1.2.3|45" gives 45, text without
                    // "|" gives 0, and an empty or whitespace-only file gives -1.
                    return SplitInteger(version_text, 1);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("현재 버전 확인 중 오류 발생", ex);
                return 1;
            }
        }

        /// <summary>
        /// 업데이트를 수행합니다.
        /// </summary>
        private async Task PerformUpdateAsync(CMK000 versionData)
        {
            // Runs download, extract, copy, version write and cleanup strictly in order, since
            // each step uses the previous one's result. Download and extract signal failure by
            // returning null, which is turned into an exception so the shared catch sets the
            // status; the copy step reports failure through its response instead.
            try
            {
                // 1. 압축 파일 다운로드
                _statusMsg = "업데이트 파일을 다운로드 중...";
                _logger.Info("업데이트 프로세스 시작");
                
                string zipFilePath = await DownloadUpdateFileAsync(versionData);
                if (string.IsNullOrEmpty(zipFilePath))
                {
                    throw new Exception("압축 파일 다운로드 실패");
                }

                // 2. 압축 해제
                string extractPath = await ExtractUpdateFileAsync(zipFilePath, versionData);
                if (string.IsNullOrEmpty(extractPath))
                {
                    throw new Exception("압축 해제 실패");
                }

                // 3. 프로그램 파일 교체
                var copyResult = await CopyUpdateFilesAsync(extractPath);
                // CopyFolder reports success even when some files were skipped and listed in
                // _failedFiles, so in that case version.txt is still rewritten here. When the copy
                // fails, the old build number stays and the next start tries again.
                if (copyResult.success)
                {
                    // 4. 버전 정보 업데이트
                    await UpdateVersionFileAsync(versionData);

                    // 5. 성공적으로 처리된 파일들 정리
                    await CleanupSuccessfullyProcessedFilesAsync();

                    _statusMsg = "업데이트가 완료되었습니다";
                    _logger.Info("업데이트 완료");
                }
                else
                {
                    // Set after CopyFolder's finally has written its own status, so this failure
                    // text is what stays on the label.
                    _statusMsg = copyResult.data; // 실패 메시지
                    _logger.Error("파일 복사 실패: " + copyResult.data);
                }
            }
            catch (Exception ex)
            {
                _statusMsg = "업데이트 중 오류가 발생했습니다";
                _logger.Error("업데이트 수행 중 오류 발생", ex);
            }
        }

        /// <summary>
        /// 업데이트 파일을 다운로드합니다.
        /// </summary>
        private async Task<string> DownloadUpdateFileAsync(CMK000 versionData)
        {
            // Builds the zip name from the dotted version, e.g. "1.2.3" gives
            // LanveroSetup_1_2_3.zip, fetched from the base URL plus
            // "update/LanveroSetup_1_2_3.zip" into the temp folder. Returns the local path, or
            // null on any failure, including a null version.
            try
            {
                _statusMsg = "업데이트 파일을 다운로드 중...";
                string zip_file_name = "LanveroSetup" + "_" + versionData.version.Replace(".", "_") + ".zip";
                
                // 다운로드 경로 설정
                string zip_path = Path.Combine(_tempPath, zip_file_name);

                // 기존 파일이 있으면 삭제
                if (File.Exists(zip_path))
                {
                    // Removes a leftover file of the same name so the download writes a fresh
                    // copy.
                    File.Delete(zip_path);
                    _logger.Info("기존 압축 파일 삭제: " + zip_path);
                }
                
                // 다운로드 URL 설정
                string zip_url = _serverUrl + "update/" + zip_file_name;
                _logger.Info("다운로드 URL: " + zip_url);
                _logger.Info("다운로드 경로: " + zip_path);

                using (WebClient wc = new WebClient())
                {
                    // The blocking download runs on a pool thread so the UI thread keeps serving
                    // the status timer.
                    await Task.Run(() => wc.DownloadFile(zip_url, zip_path));
                }

                _statusMsg = "다운로드 완료";
                _logger.Info("다운로드 완료: " + zip_path);
                _downloadedZipPath = zip_path; // 다운로드 경로 저장
                return zip_path;
            }
            catch (Exception ex)
            {
                _logger.Error("업데이트 파일 다운로드 실패", ex);
                return null;
            }
        }

        /// <summary>
        /// 업데이트 파일을 압축 해제합니다.
        /// </summary>
        private async Task<string> ExtractUpdateFileAsync(string zipFilePath, CMK000 versionData)
        {
            // Extracts into a folder named like the zip minus its extension, e.g.
            // LanveroSetup_1_2_3 under the temp folder, and returns that path, or null on failure.
            // An existing folder of that name is removed first so files from an earlier extraction
            // are not copied along.
            try
            {
                _statusMsg = "압축 파일을 해제 중...";

                // 압축 해제 경로 설정 (같은 디렉토리)
                string unzipPath = "LanveroSetup" + "_" + versionData.version.Replace(".", "_");
                string extract_path = Path.Combine(_tempPath, unzipPath);

                // 기존 압축 해제 폴더가 있으면 삭제
                if (Directory.Exists(extract_path))
                {
                    Directory.Delete(extract_path, true);
                    _logger.Info("기존 압축 해제 폴더 삭제: " + extract_path);
                }

                // 압축 해제 수행
                await Task.Run(() =>
                {
                    // Extraction blocks until done, which is why it runs inside Task.Run.
                    FastZip fastZip = new FastZip();
                    fastZip.ExtractZip(zipFilePath, extract_path, null);
                });

                _statusMsg = "압축 해제 완료";
                _logger.Info("압축 해제 완료: " + extract_path);
                return extract_path;
            }
            catch (Exception ex)
            {
                _logger.Error("압축 파일 해제 실패", ex);
                return null;
            }
        }

        /// <summary>
        /// 업데이트 파일을 복사합니다.
        /// </summary>
        private async Task<MVResponse<string>> CopyUpdateFilesAsync(string sourcePath)
        {
            // Copies the extracted tree over the folder of the running executable on a pool thread
            // and passes CopyFolder's response through unchanged.
            return await Task.Run(() => CopyFolder(sourcePath, GetExecutableFolderPath()));
        }

        /// <summary>
        /// 버전 파일을 업데이트합니다.
        /// </summary>
        private async Task UpdateVersionFileAsync(CMK000 versionData)
        {
            // Writes "version|versionCode", e.g. "1.2.3|46", which GetCurrentVersion later reads
            // back as 46 from field 1. A write failure is only logged, so the next start sees the
            // old number and updates again.
            try
            {
                string version_file = Path.Combine(GetExecutableFolderPath(), "version.txt");
                string version_text = versionData.version + "|" + versionData.versionCode;
                await Task.Run(() => File.WriteAllText(version_file, version_text));
                _logger.Info("버전 파일 업데이트: " + version_text);
            }
            catch (Exception ex)
            {
                _logger.Error("버전 파일 업데이트 실패", ex);
            }
        }

        /// <summary>
        /// 메인 애플리케이션을 시작합니다.
        /// </summary>
        private async Task StartMainApplication()
        {
            // Looks in the executable folder for the upper-case file name first and then the
            // mixed-case one, and starts whichever is found, with no arguments; when neither
            // exists, only a warning is logged.
            try
            {
                _statusMsg = "프로그램을 시작합니다...";

                await Task.Run(() =>
                {
                    // 메인 EXE 파일이 있는지 확인
                    string programName = "LANVERO_POS.EXE";
                    string mainExePath = Path.Combine(GetExecutableFolderPath(), programName);
                    if (File.Exists(mainExePath))
                    {
                        // 메인 프로그램 실행
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = mainExePath,
                            Arguments = null
                        });
                        _logger.Info("메인 프로그램 시작: " + mainExePath);
                    }
                    else
                    {
                        // 대체 실행 파일 확인
                        string altExePath = Path.Combine(GetExecutableFolderPath(), "LANVERO_POS.exe");
                        if (File.Exists(altExePath))
                        {
                            Process.Start(new ProcessStartInfo
                            {
                                FileName = altExePath,
                                Arguments = null
                            });
                            _logger.Info("메인 프로그램 시작: " + altExePath);
                        }
                        else
                        {
                            _logger.Warn("메인 프로그램을 찾을 수 없습니다");
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error("메인 애플리케이션 시작 실패", ex);
            }
            finally
            {
                // 프로그램 종료 시 임시 파일 정리
                CleanupOnExit();
                // Runs on every path: the zip is deleted and the process ends with exit code 0,
                // even when no program was started.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 프로그램 종료 시 정리 작업을 수행합니다.
        /// </summary>
        private void CleanupOnExit()
        {
            // Deletes only the downloaded zip; the extraction folder stays in the temp folder
            // until the next constructor run empties it. When no download happened the path is
            // null and nothing is deleted.
            try
            {
                _logger.Info("패처 종료 시 정리 작업 시작");
                
                // 다운로드한 압축파일만 삭제 (복사된 파일들은 삭제하지 않음)
                if (!string.IsNullOrEmpty(_downloadedZipPath) && File.Exists(_downloadedZipPath))
                {
                    File.Delete(_downloadedZipPath);
                    _logger.Info("압축파일 삭제 완료: " + _downloadedZipPath);
                }
                
                _logger.Info("패처 종료 시 정리 작업 완료");
            }
            catch (Exception ex)
            {
                _logger.Error("패처 종료 시 정리 작업 중 오류", ex);
            }
        }

        /// <summary>
        /// Copies the latest _statusMsg to the label on each tick; background steps never touch the
        /// label directly, so a message overwritten between two ticks is never shown.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // 폼이 이미 닫혔거나 해제된 경우 타이머 중지
            if (lbStatus == null || string.IsNullOrEmpty(_statusMsg)) return;

            // UI 스레드에서 안전하게 업데이트
            lbStatus.Text = _statusMsg;
        }

        /// <summary>
        /// Returns a response whose data is the message for the user. It starts as the error text
        /// and becomes the completion text only after the whole tree walk returns. CopyFiles
        /// catches errors per file and per folder, so success stays false only when preparing the
        /// target itself throws, e.g. the target folder cannot be created.
        /// </summary>
        private MVResponse<string> CopyFolder(string sourceDir, string targetDir)
        {
            var res = new MVResponse<string>();
            res.data = "설치 중 오류가 발생했습니다.";

            try
            {
                _statusMsg = "프로그램 파일을 복사 중...";
                _logger.Info("폴더 복사 시작: " + sourceDir + " -> " + targetDir);

                // 복사된 파일과 실패한 파일 리스트 초기화
                _copiedFiles.Clear();
                // Both lists are reset so the logged counts and the later cleanup reflect only
                // this copy pass.
                _failedFiles.Clear();

                DirectoryInfo src = new DirectoryInfo(sourceDir);
                DirectoryInfo tgt = new DirectoryInfo(targetDir);

                if (!tgt.Exists)
                {
                    tgt.Create();
                    _logger.Info("대상 폴더 생성: " + targetDir);
                }

                CopyFiles(targetDir, src, tgt);

                res.data = "설치가 완료되었습니다.";
                res.success = true;
                
                _logger.Info(string.Format("폴더 복사 완료: 총 {0}개 파일 성공, {1}개 파일 실패", _copiedFiles.Count, _failedFiles.Count));
                
                // 복사 실패한 파일이 있으면 로그에 기록
                if (_failedFiles.Count > 0)
                {
                    _logger.Warn("=== 복사 실패한 파일 목록 ===");
                    foreach (var failedFile in _failedFiles)
                    {
                        _logger.Warn("실패: " + failedFile);
                    }
                    _logger.Warn("================================");
                }
            }
            catch (Exception ex)
            {
                _logger.Error("폴더 복사 중 오류 발생: " + sourceDir + " -> " + targetDir, ex);
                res.data = "설치 중 오류가 발생했습니다: " + ex.Message;
            }
            finally
            {
                // Overwrites the last per-file status; on failure the caller then replaces it with
                // the error text.
                _statusMsg = "프로그램 업데이트 완료";
            }

            return res;
        }

        /// <summary>
        /// Copies the files of one folder, overwriting same-named targets, then recurses into each
        /// subfolder, creating it under the target. Each file and each subfolder has its own try,
        /// so a failing item is recorded and skipped while the rest continue. An exception from
        /// listing the folder itself is logged and ends only this level.
        /// </summary>
        private void CopyFiles(string targetRoot, DirectoryInfo source, DirectoryInfo target)
        {
            Application.DoEvents();
            try
            {
                _logger.Info("디렉토리 처리 중: " + source.FullName);

                // 파일 복사
                foreach (FileInfo fi in source.GetFiles())
                {
                    try
                    {
                        _statusMsg = "파일 복사 중: " + fi.Name;
                        string targetFile = Path.Combine(target.FullName, fi.Name);

                        // 기존 파일이 있으면 덮어쓰기
                        fi.CopyTo(targetFile, true);
                        
                        // 복사 성공 시 추적 리스트에 추가
                        _copiedFiles.Add(fi.FullName);
                        _logger.Info("파일 복사 성공: " + fi.FullName + " -> " + targetFile);
                    }
                    catch (IOException ex)
                    {
                        // Any IOException, such as a target held open by a running program, is
                        // recorded with the in-use label and the loop moves on to the next file.
                        string failedFile = fi.FullName + " -> " + Path.Combine(target.FullName, fi.Name) + " (파일 사용 중)";
                        _failedFiles.Add(failedFile);
                        _logger.Warn("파일 복사 실패 (파일 사용 중): " + failedFile, ex);
                        // 파일이 사용 중이면 건너뛰기
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        string failedFile = fi.FullName + " -> " + Path.Combine(target.FullName, fi.Name) + " (권한 없음)";
                        _failedFiles.Add(failedFile);
                        _logger.Warn("파일 복사 실패 (권한 없음): " + failedFile, ex);
                        // 권한이 없으면 건너뛰기
                    }
                    catch (Exception ex)
                    {
                        string failedFile = fi.FullName + " -> " + Path.Combine(target.FullName, fi.Name) + " (예상치 못한 오류)";
                        _failedFiles.Add(failedFile);
                        _logger.Error("파일 복사 중 예상치 못한 오류: " + failedFile, ex);
                        // 예상치 못한 오류도 건너뛰기
                    }
                }

                // 하위 디렉토리 복사
                foreach (DirectoryInfo sourceSubDir in source.GetDirectories())
                {
                    try
                    {
                        // CreateSubdirectory returns the folder if it already exists, so copying
                        // over an installed tree does not fail here.
                        DirectoryInfo targetSubDir = target.CreateSubdirectory(sourceSubDir.Name);
                        CopyFiles(targetRoot, sourceSubDir, targetSubDir);
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("하위 디렉토리 처리 중 오류: " + sourceSubDir.FullName, ex);
                        // 하위 디렉토리 오류도 건너뛰기
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("디렉토리 처리 중 오류: " + source.FullName, ex);
            }
        }

        /// <summary>
        /// 폼의 시작 위치를 화면 중앙으로 설정 (메인폼 전환 후에도 유지)
        /// </summary>
        /// <param name="form">위치를 설정할 폼</param>
        public void SetStartPosition(Form form)
        {
            // Centres the form in the primary screen's working area, which excludes the taskbar.
            // For a 1920x1040 area at the origin and this 600x180 borderless form, x = (1920 -
            // 600) / 2 = 660 and y = (1040 - 180) / 2 = 430; integer division drops any half
            // pixel.
            try
            {
                var screen = Screen.PrimaryScreen.WorkingArea;
                int x = screen.Left + (screen.Width - form.Width) / 2;
                int y = screen.Top + (screen.Height - form.Height) / 2;

                form.StartPosition = FormStartPosition.Manual;
                form.Location = new System.Drawing.Point(x, y);

                _logger.Info($"폼 위치 설정: ({x}, {y})");
            }
            catch (Exception ex)
            {
                _logger.Error("폼 위치 설정 중 오류 발생", ex);
            }
        }

        /// <summary>
        /// 현재 실행파일의 폴더 경로를 반환합니다.
        /// </summary>
        /// <returns>실행파일이 위치한 폴더의 전체 경로</returns>
        private string GetExecutableFolderPath()
        {
            // Uses the entry assembly's file location, so version.txt, the copy target and the
            // main program resolve beside the launched executable regardless of the working
            // directory; if that lookup throws, the current directory is used instead.
            try
            {
                return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }
            catch (Exception ex)
            {
                _logger.Error("실행 파일 폴더 경로 가져오기 실패", ex);
                return Environment.CurrentDirectory;
            }
        }

        /// <summary>
        /// 서버에서 버전 정보를 가져옵니다.
        /// </summary>
        public async Task<MKResponse<CMK000>> cmk000_get_version_async()
        {
            // Posts an empty form to cmk000_get_version.php and parses the JSON reply into CMK000.
            // data is created up front so the catch blocks can always set resultMsg on it.
            var res = new MKResponse<CMK000>();
            res.data = new CMK000();

            try
            {
                _logger.Info("서버 버전 정보 요청 시작");
                
                var param = new NameValueCollection { };
                string url = _serverUrl + "cmk000_get_version.php";

                string raw = await CallPostAsync(url, param);
                _logger.Info("서버 응답 수신: " + raw);

                // success is set to true only here, after parsing, so any failure before this
                // point sends the caller to its error branch.
                res.data = JsonConvert.DeserializeObject<CMK000>(raw);
                res.success = true;
                _logger.Info("버전 정보 파싱 성공: " + res.data.version + " (코드: " + res.data.versionCode + ")");
            }
            catch (WebException ex)
            {
                // A WebException rethrown by CallPostAsync arrives here through the await and
                // always gets the fixed connection message and error code 10001.
                _logger.Error("웹 요청 중 오류 발생", ex);
                res.data.resultMsg = "서버와 연결이 되지 않았습니다\n인터넷 상태 확인 후 프로그램을 다시 시작해주세요"; // 연결 실패 메시지
                res.error = 10001;
            }
            catch (Exception ex)
            {
                // Other failures, such as malformed JSON, show their own message, unless that
                // message contains the remote-connection text checked below, which maps to the
                // same connection message.
                _logger.Error("버전 정보 가져오기 중 오류 발생", ex);
                // 연결 실패로 인한 오류인지 확인
                res.data.resultMsg = ex.Message.Contains("원격 서버에 연결할 수 없습니다") 
                    ? "서버와 연결이 되지 않았습니다\n인터넷 상태 확인 후 프로그램을 다시 시작해주세요"
                    : ex.Message;
                res.error = 10001;
            }

            return res;
        }

        /// <summary>
        /// HTTP POST 요청을 보내 웹 서버와 통신합니다.
        /// 지정된 URL로 NameValueCollection 데이터를 전송하고 서버의 응답을 문자열로 반환합니다.
        /// 웹 서버와의 통신은 UTF-8 인코딩을 사용하여 처리됩니다.
        /// </summary>
        /// <param name="url">HTTP POST 요청을 보낼 URL 경로</param>
        /// <param name="data">전송할 데이터 (키-값 쌍 형식)</param>
        /// <returns>서버의 응답 데이터를 문자열 형식으로 반환</returns>
        private Task<string> CallPostAsync(string url, NameValueCollection data)
        {
            // Runs the blocking upload on a pool thread and returns the reply decoded as UTF-8.
            // Exceptions are logged and rethrown, so they fault the task and reach the awaiting
            // caller.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    _logger.Info("HTTP POST 요청: " + url);
                    
                    using (var webClient = new MyWebClient())
                    {
                        webClient.Headers.Add("User-Agent", "Lanvero Patcher/1.0");
                        
                        byte[] resBytes = webClient.UploadValues(url, "POST", data);
                        var resultText = Encoding.UTF8.GetString(resBytes);
                        
                        _logger.Info("HTTP POST 요청 성공");
                        return resultText;
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error("HTTP POST 요청 실패: " + url, ex);
                    throw;
                }
            });
        }

        /// <summary>
        /// 주어진 문자열이 비어 있지 않은지 판단하는 메소드입니다.
        /// </summary>
        /// <param name="value">검사를 원하는 문자열</param>
        /// <returns>주어진 문자열이 비어 있지 않으면 true, 문자열이 null이거나 비어있으면 false</returns>
        public bool IsNotEmpty(string value)
        {
            // Negation of IsEmpty, so whitespace-only text also counts as empty.
            return (!IsEmpty(value));
        }

        /// <summary>
        /// 주어진 문자열이 비어있는지 판단하는 메소드입니다.
        /// </summary>
        /// <param name="value">검사를 원하는 문자열</param>
        /// <returns>주어진 문자열이 비어있으면 true, 아무 값이 있으면 false</returns>
        public bool IsEmpty(string value)
        {
            // Trims before testing, so "   " counts as empty; the null check comes first because
            // Trim on null would throw.
            return (value == null || string.IsNullOrEmpty(value.Trim()));
        }

        /// <summary>
        /// Returns the integer in field index of "|"-separated text: -1 when o is not a string or
        /// is blank, and 0 when the field is missing or does not parse. For "1.2.3|45" with index
        /// 1, the split yields two parts and 45 is returned.
        /// </summary>
        public int SplitInteger(Object o, int index)
        {
            int val = -1;

            try
            {
                string str = o as string;
                if (IsNotEmpty(str))
                {
                    string[] arr = str.Split('|');
                    val = (arr.Length > index) ? ToInteger(arr[index]) : 0;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("문자열 분리 중 오류: {0}, 인덱스: {1}", o, index), ex);
            }

            return val;
        }

        /// <summary>
        /// 주어진 문자열을 정수로 형변환 해주는 메소드입니다.
        /// </summary>
        /// <param name="s">숫자로 형변환되어야 할 문자열</param>
        /// <returns>형변환에 성공하면 형변환된 값이 반환되며, 아니면 0</returns>
        public int ToInteger(string s)
        {
            // TryParse leaves 0 in val on failure, so null, "" and "12a" all return 0 after a
            // logged warning.
            int val = 0;

            if (!int.TryParse(s, out val))
            {
                _logger.Warn("정수 변환 실패: " + s);
            }

            return val;
        }

        /// <summary>
        /// 폼이 종료될 때 리소스를 정리합니다.
        /// </summary>
        private void PatchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer, detaches Timer_Tick and disposes it; setting the field to null
            // makes a second call skip this block.
            try
            {
                _logger.Info("패치 폼 종료 시작");
                
                // 타이머 정리
                if (_timer != null)
                {
                    _timer.Stop();
                    // A new delegate for the same method and instance compares equal, so this
                    // removes the handler added in the constructor.
                    _timer.Tick -= new EventHandler(Timer_Tick);
                    _timer.Dispose();
                    _timer = null;
                }

                _logger.Info("패치 폼 종료 완료");
            }
            catch (Exception ex)
            {
                _logger.Error("폼 종료 중 오류 발생", ex);
            }
        }

        /// <summary>
        /// 폼의 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base form dispose its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two labels anchored on all sides on a 600x180 borderless window and wires Load,
        /// Shown and FormClosing; the CenterScreen start set here is replaced during Load by
        /// SetStartPosition.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.Font = new System.Drawing.Font("굴림", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbTitle.Location = new System.Drawing.Point(30, 50);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(550, 35);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Lanvero 자동 업데이트";
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStatus.Font = new System.Drawing.Font("굴림", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbStatus.ForeColor = System.Drawing.Color.Red;
            this.lbStatus.Location = new System.Drawing.Point(40, 100);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(550, 57);
            this.lbStatus.TabIndex = 1;
            this.lbStatus.Text = "잠시만 기다려주세요...";
            // 
            // PatchForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 180);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PatchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lanvero 자동 업데이트";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PatchForm_FormClosing);
            this.Load += new System.EventHandler(this.PatchForm_Load);
            this.Shown += new System.EventHandler(this.PatchForm_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 성공적으로 처리된 파일들을 정리합니다.
        /// </summary>
        private async Task CleanupSuccessfullyProcessedFilesAsync()
        {
            // For each source file recorded by the preceding CopyFolder, deletes it from the
            // extraction folder when a file of the same name exists directly in the executable
            // folder. Files copied into subfolders are matched by name against the top level only.
            // Failures are logged per file, and this runs only after a successful copy and version
            // write.
            await Task.Run(() =>
            {
                try
                {
                    _statusMsg = "임시 파일 정리 중...";

                    // 대상 폴더에 복사된 임시 파일들 삭제
                    foreach (string copiedFile in _copiedFiles)
                    {
                        try
                        {
                            string currentExeDir = GetExecutableFolderPath();
                            string fileName = Path.GetFileName(copiedFile);

                            // 대상 파일이 존재하는지 확인 후 삭제
                            if (File.Exists(Path.Combine(currentExeDir, fileName)) && File.Exists(copiedFile))
                            {
                                File.Delete(copiedFile);
                                _logger.Info("임시 파일 삭제: " + copiedFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Warn("임시 파일 삭제 실패: " + copiedFile, ex);
                        }
                    }

                    _logger.Info("성공적으로 처리된 파일들 정리 완료");
                }
                catch (Exception ex)
                {
                    _logger.Error("임시 파일 정리 중 오류 발생", ex);
                }
            });
        }
    }
}
