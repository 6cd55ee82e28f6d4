/*
 * Opens a URL in a browser by starting the executable whose path is read from configuration,
 * passing the URL as its argument. If that path is empty or starting it throws, a configured
 * fallback link is started instead, without the URL. Errors are logged and never thrown to the
 * caller.
 */
using log4net;
using Lanvero.POS.Class;
using System;
using System.Diagnostics;
using System.IO;

namespace Lanvero.POS.Helper
{
    public class MWebHelper
    {
        private ILog _logger = LogManager.GetLogger(typeof(MWebHelper));

        public MWebHelper()
        {

        }

        /// <summary>
        /// PATH 환경변수에서 실행파일을 찾습니다.
        /// </summary>
        /// <param name="executableName">실행파일 이름</param>
        /// <returns>실행파일 전체 경로 또는 null</returns>
        private string? FindExecutableInPath(string executableName)
        {
            // Checks each PATH entry in order, first for the exact name and then with .exe
            // appended, and returns the first file that exists. With PATH unset or empty, or no
            // match, it returns null.
            string? fullPath = null;
            string? pathEnv = Environment.GetEnvironmentVariable("PATH");

            if (pathEnv != null && pathEnv.IsNotEmpty())
            {
                foreach (string path in pathEnv.Split(Path.PathSeparator))
                {
                    string testPath = Path.Combine(path, executableName);
                    if (File.Exists(testPath))
                    {
                        fullPath = testPath;
                        break;
                    }

                    // .exe 확장자로 시도
                    testPath = Path.Combine(path, executableName + ".exe");
                    if (File.Exists(testPath))
                    {
                        fullPath = testPath;
                        break;
                    }
                }
            }

            return fullPath;
        }

        /// <summary>
        /// 웹 브라우저에서 URL을 엽니다.
        /// </summary>
        /// <param name="url">열려는 URL</param>
        /// <returns>성공 여부</returns>
        public bool WebBrowserStart(string url)
        {
            bool startStatus = false;

            try
            {
                string executablePath = MSingleton.CfgHelper.GetString("Execution.File.Browser.Chrome");

                if (executablePath.IsNotEmpty())
                {
                    Process.Start(executablePath, url);
                    startStatus = true;
                }
            }
            catch (Exception e)
            {
                _logger.Error("", e);
            }
            finally
            {
                // The finally block runs on both the empty-path route and the exception route. The
                // fallback start does not change startStatus, so the result reports only whether
                // the configured executable was started.
                if(startStatus == false)
                {
                    try
                    {
                        Process.Start(MSingleton.CfgHelper.GetString("Web.Link.Chrome.Url"));
                    }
                    catch (Exception e)
                    {
                        _logger.Error("", e);
                    }
                }
            }

            return startStatus;
        }
    }


}
