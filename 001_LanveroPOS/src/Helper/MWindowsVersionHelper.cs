using System;
using Microsoft.Win32;

namespace Lanvero.POS.Helper
{
    public static class MWindowsVersionHelper
    {
        /// <summary>
        /// 윈도우 버전을 확인하는 메서드 (레지스트리 기반)
        /// </summary>
        /// <returns>윈도우 버전 문자열</returns>
        public static string GetWindowsVersion()
        {
            try
            {
                using RegistryKey? key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");

                if (key != null)
                {
                    // 제품 이름 (예: "Windows 7", "Windows 10", "Windows 11", "Windows Server 2019")
                    string? productName = key.GetValue("ProductName")?.ToString();

                    // 현재 빌드 번호
                    string? currentBuild = key.GetValue("CurrentBuild")?.ToString();
                    string? currentVersion = key.GetValue("CurrentVersion")?.ToString();

                    // 릴리즈 버전 (24H2, 23H2 등)
                    string? displayVersion = key.GetValue("DisplayVersion")?.ToString();
                    if (!string.IsNullOrEmpty(productName))
                    {
                        // Windows 11 감지 (빌드 번호 22000 이상)
                        if (!string.IsNullOrEmpty(currentBuild) &&
                            int.TryParse(currentBuild, out int build))
                        {
                            if (productName.Contains("Windows 10") && build >= 22000)
                            {
                                productName = "Windows 11";
                            }
                        }

                        string result = productName;

                        // 릴리즈 버전 추가
                        if (!string.IsNullOrEmpty(displayVersion))
                        {
                            result += " " + displayVersion;
                        }

                        // 빌드 번호 추가
                        if (!string.IsNullOrEmpty(currentBuild))
                        {
                            result += " (빌드 " + currentBuild + ")";
                        }

                        return result;
                    }
                }

                // 레지스트리에서 정보를 가져오지 못한 경우 대안 방법 시도
                return GetWindowsVersionFromEnvironment();
            }
            catch
            {
                // 레지스트리 접근 실패 시 대안 방법 사용
                return GetWindowsVersionFromEnvironment();
            }
        }

        /// <summary>
        /// 윈도우 버전 이름만 반환 (Windows 7, Windows 10, Windows 11 등)
        /// </summary>
        /// <returns>윈도우 버전 이름 문자열</returns>
        public static string GetWindowsVersionName()
        {
            try
            {
                using RegistryKey? key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");

                if (key != null)
                {
                    string? productName = key.GetValue("ProductName")?.ToString();
                    string? currentBuild = key.GetValue("CurrentBuild")?.ToString();

                    if (!string.IsNullOrEmpty(productName))
                    {
                        // Windows 11 감지 (빌드 번호 22000 이상)
                        if (!string.IsNullOrEmpty(currentBuild) &&
                            int.TryParse(currentBuild, out int build))
                        {
                            if (productName.Contains("Windows 10") && build >= 22000)
                            {
                                return "Windows 11";
                            }
                        }

                        // 버전 이름 매핑
                        if (productName.Contains("Windows 11"))
                            return "Windows 11";
                        else if (productName.Contains("Windows 10"))
                            return "Windows 10";
                        else if (productName.Contains("Windows 8.1"))
                            return "Windows 8.1";
                        else if (productName.Contains("Windows 8"))
                            return "Windows 8";
                        else if (productName.Contains("Windows 7"))
                            return "Windows 7";
                        else
                            return productName;
                    }
                }

                return GetWindowsVersionNameFromEnvironment();
            }
            catch
            {
                return GetWindowsVersionNameFromEnvironment();
            }
        }

        /// <summary>
        /// 64비트 운영체제 여부 확인
        /// </summary>
        /// <returns>64비트 운영체제이면 true, 아니면 false</returns>
        public static bool Is64BitOperatingSystem()
        {
            return IntPtr.Size == 8 || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"));
        }

        /// <summary>
        /// 윈도우 빌드 번호 가져오기
        /// </summary>
        /// <returns>빌드 번호 (int), 실패 시 0</returns>
        public static int GetWindowsBuild()
        {
            try
            {
                using RegistryKey? key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
                if (key != null)
                {
                    string? currentBuild = key.GetValue("CurrentBuild")?.ToString();
                    if (!string.IsNullOrEmpty(currentBuild) && int.TryParse(currentBuild, out int build))
                    {
                        return build;
                    }
                }

                // 레지스트리에서 가져올 수 없는 경우 환경변수 방식으로 시도
                return Environment.OSVersion.Version.Build;
            }
            catch
            {
                return Environment.OSVersion.Version.Build;
            }
        }

        /// <summary>
        /// Windows 11 여부 확인
        /// </summary>
        /// <returns>Windows 11이면 true, 아니면 false</returns>
        public static bool IsWindows11()
        {
            int build = GetWindowsBuild();
            return build >= 22000; // Windows 11의 시작 빌드 번호
        }

        /// <summary>
        /// Windows 10 여부 확인
        /// </summary>
        /// <returns>Windows 10이면 true, 아니면 false</returns>
        public static bool IsWindows10()
        {
            Version version = Environment.OSVersion.Version;
            int build = GetWindowsBuild();
            return version.Major == 10 && build < 22000;
        }

        /// <summary>
        /// 메이저 버전 번호 가져오기 (예: Windows 10/11 = 10)
        /// </summary>
        /// <returns>메이저 버전 번호 (int)</returns>
        public static int GetWindowsMajorVersion()
        {
            return Environment.OSVersion.Version.Major;
        }

        /// <summary>
        /// 환경변수 기반으로 윈도우 버전 확인 (대안 방법)
        /// </summary>
        /// <returns>윈도우 버전 문자열</returns>
        private static string GetWindowsVersionFromEnvironment()
        {
            Version version = Environment.OSVersion.Version;

            if (version.Major == 6)
            {
                if (version.Minor == 1)
                    return "Windows 7";
                else if (version.Minor == 2)
                    return "Windows 8";
                else if (version.Minor == 3)
                    return "Windows 8.1";
            }
            else if (version.Major == 10)
            {
                if (version.Build >= 22000)
                {
                    return "Windows 11";
                }
                return "Windows 10";
            }

            return $"Windows {version.Major}.{version.Minor}.{version.Build}";
        }

        /// <summary>
        /// 환경변수 기반으로 윈도우 버전 이름 확인 (대안 방법)
        /// </summary>
        /// <returns>윈도우 버전 이름 문자열</returns>
        private static string GetWindowsVersionNameFromEnvironment()
        {
            Version version = Environment.OSVersion.Version;

            if (version.Major == 6)
            {
                if (version.Minor == 1)
                    return "Windows 7";
                else if (version.Minor == 2)
                    return "Windows 8";
                else if (version.Minor == 3)
                    return "Windows 8.1";
            }
            else if (version.Major == 10)
            {
                if (version.Build >= 22000)
                {
                    return "Windows 11";
                }
                return "Windows 10";
            }

            return Environment.OSVersion.ToString();
        }

        /// <summary>
        /// 로그 출력이나 간단한 정보 표시용 메서드
        /// </summary>
        /// <returns>OS 정보 (예: "Windows 10 23H2 (빌드 19045) (x64)")</returns>
        public static string GetOSInfoForLog()
        {
            string version = GetWindowsVersion();
            string architecture = Is64BitOperatingSystem() ? "x64" : "x86";
            return $"{version} ({architecture})";
        }
    }
}
