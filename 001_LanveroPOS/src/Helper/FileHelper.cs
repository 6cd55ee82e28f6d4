/*
 * Wraps file-system checks and creation so callers get a bool instead of an exception. Null or
 * empty paths return false without logging. Any exception thrown while creating is logged through
 * the shared logger and returned as false. Creating something that already exists counts as
 * success and leaves it untouched.
 */
using System;
using System.IO;
using log4net;

namespace Lanvero.POS.Helper
{
    public static class FileHelper
    {
        public static ILog Logger = LogManager.GetLogger(typeof(FileHelper));

        /// <summary>
        /// 파일이 존재하는지 확인합니다.
        /// </summary>
        /// <param name="path">파일 경로</param>
        /// <returns>파일 존재 여부</returns>
        public static bool IsFileExists(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            return File.Exists(path);
        }

        /// <summary>
        /// 디렉토리를 생성합니다.
        /// </summary>
        /// <param name="path">디렉토리 경로</param>
        /// <returns>성공 여부</returns>
        public static bool CreateDirectory(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return true;
            }
            catch (Exception e)
            {
                Logger.Error($"디렉토리 생성 실패: {e.Message}", e);
                return false;
            }
        }

        /// <summary>
        /// 파일을 생성합니다.
        /// </summary>
        /// <param name="path">파일 경로</param>
        /// <returns>성공 여부</returns>
        public static bool CreateFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            try
            {
                // GetDirectoryName gives null for a root such as C:\ and an empty string for a
                // bare name such as a.txt. Null is rejected here; the empty case skips folder
                // creation below and creates the file relative to the current directory.
                string? dir = Path.GetDirectoryName(path);
                if (dir == null)
                {
                    Logger.Error($"파일 경로 오류: {path}");
                    return false;
                }
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir!);
                }

                // An existing file is kept as it is and not truncated; only a missing one is
                // created, empty.
                if (!File.Exists(path))
                {
                    using FileStream fs = File.Create(path);
                    fs.Close();
                }
                
                return true;
            }
            catch (Exception e)
            {
                Logger.Error($"파일 생성 실패: {e.Message}", e);
                return false;
            }
        }
    }
}
