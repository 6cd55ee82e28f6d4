/*
 * Supplies the application's shared Font objects in fixed Regular, Medium and Bold sizes. They are
 * built from three embedded font resources when possible and from installed system fonts
 * otherwise. LoadFontsFromResources writes each resource to a file in a temp folder, registers it
 * in its own PrivateFontCollection and records whether all three loaded. FontCreate then fills
 * every public font field from those collections or, if any is missing, from the system fallback,
 * so calling it before LoadFontsFromResources yields system fonts. DisposeFonts releases the
 * fonts, the collections and the temp files, all of which are held in static state.
 */
using log4net;
using Lanvero.POS.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Lanvero.POS.Helper
{
    public static class MSystemFont
    {
        /// <summary>
        /// Each field is created from the weight's collection (m, r or b) at the size in its name,
        /// minus the DPI adjustment chosen in FontCreate.
        /// </summary>
        public static Font nfont_m_8;
        public static Font nfont_m_10;
        public static Font nfont_m_11;
        public static Font nfont_m_12;
        public static Font nfont_m_14;
        public static Font nfont_m_15;
        public static Font nfont_m_16;
        public static Font nfont_m_18;
        public static Font nfont_m_19;
        public static Font nfont_m_22;
        public static Font nfont_m_40;
        public static Font nfont_r_12;
        public static Font nfont_r_13;
        public static Font nfont_r_14;
        public static Font nfont_r_16;
        public static Font nfont_r_18;
        public static Font nfont_b_10;
        public static Font nfont_b_12;
        public static Font nfont_b_14;
        public static Font nfont_b_15;
        public static Font nfont_b_16;
        public static Font nfont_b_18;
        public static Font nfont_b_20;
        public static Font nfont_b_22;
        public static Font nfont_b_24;
        public static Font nfont_b_26;
        public static Font nfont_b_28;

        /// <summary>
        /// One collection per weight. Each is null until loaded and again after
        /// DisposeFontCollections, and FontCreate uses the embedded fonts only when all three are
        /// non-null.
        /// </summary>
        private static PrivateFontCollection? privateRFonts;
        private static PrivateFontCollection? privateMFonts;
        private static PrivateFontCollection? privateBFonts;
        /// <summary>
        /// True only when the last LoadFontsFromResources produced all three collections; an
        /// exception during loading resets it to false.
        /// </summary>
        private static bool _fontsLoadedSuccessfully = false;
        /// <summary>
        /// Paths written by SaveFontToTempFile, kept so CleanupTempFontFiles can delete them. It
        /// grows by one per saved font and is cleared on cleanup.
        /// </summary>
        private static List<string> _tempFontFiles = new List<string>();

        public static ILog Logger = LogManager.GetLogger(typeof(MSystemFont));

        /// <summary>
        /// 임시 폰트 파일을 생성하여 경로를 반환합니다.
        /// </summary>
        /// <param name="fontData">폰트 바이트 배열</param>
        /// <param name="fontName">폰트 이름</param>
        /// <returns>임시 폰트 파일 경로</returns>
        private static string? SaveFontToTempFile(byte[] fontData, string fontName)
        {
            if (fontData == null || fontData.Length == 0)
            {
                Logger.Error($"폰트 데이터가 null이거나 비어있습니다: {fontName}");
                return null;
            }

            // Writes the bytes into a LanveroFonts folder under the temp path, named as the font
            // name plus .ttf, replacing any file of that name, so reloads reuse the same three
            // paths. Any I/O failure is logged and returns null.
            try
            {
                // 임시 폴더 경로 생성
                string tempFolder = Path.Combine(Path.GetTempPath(), "LanveroFonts");
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }

                // 임시 파일 경로
                string tempFilePath = Path.Combine(tempFolder, $"{fontName}.ttf");

                // 기존 파일이 있으면 삭제
                if (File.Exists(tempFilePath))
                {
                    // An existing file that cannot be deleted makes the method go to the catch and
                    // return null rather than writing elsewhere.
                    File.Delete(tempFilePath);
                }

                // 폰트 파일 저장
                File.WriteAllBytes(tempFilePath, fontData);

                // 임시 파일 목록에 추가 (나중에 정리용)
                _tempFontFiles.Add(tempFilePath);

                return tempFilePath;
            }
            catch (Exception ex)
            {
                Logger.Error($"임시 폰트 파일 생성 실패 {fontName}: {ex.Message}", ex);
                return null;
            }
        }

        /// <summary>
        /// Turns one resource into a collection holding its family by way of a temp file. It
        /// returns null on empty data, a failed save, a file with no family or any exception, so
        /// the caller only has to test for null.
        /// </summary>
        private static PrivateFontCollection? LoadFontFromResource(byte[] fontData, string fontName)
        {
            if (fontData == null || fontData.Length == 0)
            {
                Logger.Error($"폰트 데이터가 null이거나 비어있습니다: {fontName}");
                return null;
            }

            try
            {
                // 임시 파일 생성
                string? tempFilePath = SaveFontToTempFile(fontData, fontName);
                if (string.IsNullOrEmpty(tempFilePath))
                {
                    return null;
                }

                // PrivateFontCollection에 폰트 추가
                PrivateFontCollection fontCollection = new PrivateFontCollection();
                fontCollection.AddFontFile(tempFilePath);

                // 폰트가 제대로 로드되었는지 확인
                if (fontCollection.Families.Length == 0)
                {
                    Logger.Error($"폰트 패밀리를 찾을 수 없습니다: {fontName}");
                    fontCollection.Dispose();
                    return null;
                }

                return fontCollection;
            }
            catch (Exception ex)
            {
                Logger.Error($"폰트 로딩 중 오류 발생 {fontName}: {ex.Message}", ex);
                return null;
            }
        }

        /// <summary>
        /// 폰트 패밀리에서 사용 가능한 스타일을 확인합니다.
        /// </summary>
        /// <param name="fontFamily">폰트 패밀리</param>
        /// <returns>사용 가능한 스타일</returns>
        private static FontStyle GetAvailableFontStyle(FontFamily fontFamily)
        {
            // Font's constructor throws when the family lacks the requested style, so the style is
            // probed first. Regular is used if present, otherwise the first of Bold, Italic,
            // Underline and Strikeout that the family supports; a bold-only family gets Bold. If
            // none is reported, or probing throws, Regular is returned anyway.
            try
            {
                // Regular 스타일이 사용 가능한지 확인
                if (fontFamily.IsStyleAvailable(FontStyle.Regular))
                {
                    return FontStyle.Regular;
                }

                // Regular가 없다면 사용 가능한 스타일 중 첫 번째를 반환
                FontStyle[] styles = new FontStyle[] { FontStyle.Bold, FontStyle.Italic, FontStyle.Underline, FontStyle.Strikeout };

                foreach (FontStyle style in styles)
                {
                    if (fontFamily.IsStyleAvailable(style))
                    {
                        Logger.Info($"폰트 패밀리 '{fontFamily.Name}'에서 스타일 '{style}' 사용");
                        return style;
                    }
                }

                // 모든 스타일이 사용 불가능하다면 Regular 반환
                Logger.Warn($"폰트 패밀리 '{fontFamily.Name}'에서 사용 가능한 스타일을 찾을 수 없습니다. Regular 스타일로 시도합니다.");
                return FontStyle.Regular;
            }
            catch (Exception ex)
            {
                Logger.Error($"폰트 스타일 확인 중 오류: {ex.Message}", ex);
                return FontStyle.Regular;
            }
        }

        /// <summary>
        /// 시스템 기본 폰트를 반환합니다. (한글 지원 폰트 우선)
        /// </summary>
        /// <param name="size">폰트 크기</param>
        /// <param name="style">폰트 스타일</param>
        /// <param name="unit">그래픽 단위</param>
        /// <returns>Font 객체</returns>
        private static Font GetDefaultFont(float size, FontStyle style, GraphicsUnit unit)
        {
            // Returns the first entry of the preference list that matches an installed family
            // name, ignoring case; a machine with only Arial from the list gets Arial. With no
            // match, or if construction throws, it uses the generic sans-serif family at the same
            // size, style and unit. That last attempt in the catch is not guarded, so an exception
            // there, such as one for a size of zero or less, reaches the caller.
            try
            {
                // 한글 지원이 가능한 시스템 폰트들을 우선순위대로 시도
                string[] preferredFonts = new string[]
                {
                    "맑은 고딕",           // 한글 최적화된 시스템 폰트
                    "Malgun Gothic",       // 같은 폰트의 영문 이름
                    "Microsoft YaHei",     // 중문/한글 지원 폰트
                    "Arial Unicode MS",    // Unicode 지원 폰트
                    "Noto Sans CJK KR",    // 내장 폰트와 같은 한글 폰트
                    "Arial"                // 기본 폰트 (최후의 수단)
                };

                foreach (string fontName in preferredFonts)
                {
                    // 시스템에 설치된 폰트인지 확인
                    if (FontFamily.Families.Any(f => f.Name.Equals(fontName, StringComparison.OrdinalIgnoreCase)))
                    {
                        return new Font(fontName, size, style, unit);
                    }
                }

                // 모든 선호 폰트가 없다면 시스템 기본 폰트 사용
                return new Font(FontFamily.GenericSansSerif, size, style, unit);
            }
            catch (Exception ex)
            {
                Logger.Error($"기본 폰트 생성 실패: {ex.Message}", ex);
                return new Font(FontFamily.GenericSansSerif, size, style, unit);
            }
        }

        /// <summary>
        /// Can be called repeatedly: it first disposes earlier collections and deletes their temp
        /// files, then loads all three weights anew and recomputes _fontsLoadedSuccessfully.
        /// </summary>
        public static void LoadFontsFromResources()
        {
            try
            {
                Logger.Info("폰트 로딩을 시작합니다...");

                // 기존 폰트 컬렉션이 있다면 정리
                DisposeFontCollections();

                // 리소스 접근
                byte[]? rFontData = null;
                byte[]? mFontData = null;
                byte[]? bFontData = null;

                // The resource reads share one try. If the Regular read throws, Medium and Bold
                // are never read and all three stay null; each null then fails inside
                // LoadFontFromResource and the flag ends false.
                try
                {
                    // 리소스가 null이 아닌지 확인 후 데이터 접근
                    rFontData = Resources.NotoSansCJKkr_Regular_TTF_;
                    mFontData = Resources.NotoSansCJKkr_Medium_TTF_;
                    bFontData = Resources.NotoSansCJKkr_Bold_TTF_;
                }
                catch (Exception ex)
                {
                    Logger.Error($"폰트 리소스 접근 실패: {ex.Message}", ex);
                }

                // 각 폰트 로딩
                privateRFonts = LoadFontFromResource(rFontData, "NotoSansCJKkr-Regular");
                privateMFonts = LoadFontFromResource(mFontData, "NotoSansCJKkr-Medium");
                privateBFonts = LoadFontFromResource(bFontData, "NotoSansCJKkr-Bold");

                // 모든 폰트가 성공적으로 로드되었는지 확인
                _fontsLoadedSuccessfully = (privateRFonts != null && privateMFonts != null && privateBFonts != null);

                if (_fontsLoadedSuccessfully)
                {
                    Logger.Info("모든 폰트가 성공적으로 로드되었습니다.");
                }
                else
                {
                    Logger.Warn("일부 폰트 로딩에 실패했습니다. 기본 폰트를 사용합니다.");
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"폰트 로딩 중 예외 발생: {ex.Message}", ex);
                _fontsLoadedSuccessfully = false;
            }
        }

        /// <summary>
        /// 임시 폰트 파일들을 정리합니다.
        /// </summary>
        private static void CleanupTempFontFiles()
        {
            // Each file is deleted separately, so one failure, logged as a warning, does not stop
            // the rest. The list is cleared afterwards either way, so a file that failed to delete
            // is not retried.
            try
            {
                foreach (string tempFilePath in _tempFontFiles)
                {
                    if (File.Exists(tempFilePath))
                    {
                        try
                        {
                            File.Delete(tempFilePath);
                            Logger.Info($"임시 폰트 파일 삭제: {tempFilePath}");
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn($"임시 폰트 파일 삭제 실패: {tempFilePath}, {ex.Message}");
                        }
                    }
                }
                _tempFontFiles.Clear();

                // 임시 폴더도 삭제 시도 (비어있으면)
                string tempFolder = Path.Combine(Path.GetTempPath(), "LanveroFonts");
                // The folder is removed only when no files remain in it, so anything left behind
                // keeps the folder in place.
                if (Directory.Exists(tempFolder) && Directory.GetFiles(tempFolder).Length == 0)
                {
                    try
                    {
                        Directory.Delete(tempFolder);
                        Logger.Info($"임시 폰트 폴더 삭제: {tempFolder}");
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn($"임시 폰트 폴더 삭제 실패: {tempFolder}, {ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"임시 폰트 파일 정리 중 오류: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// 폰트 컬렉션들을 안전하게 해제합니다.
        /// </summary>
        private static void DisposeFontCollections()
        {
            // Collections are disposed and nulled before the temp files are deleted; nulling them
            // lets the checks in FontCreate treat them as absent.
            try
            {
                if (privateRFonts != null)
                {
                    privateRFonts.Dispose();
                    privateRFonts = null;
                }
                if (privateMFonts != null)
                {
                    privateMFonts.Dispose();
                    privateMFonts = null;
                }
                if (privateBFonts != null)
                {
                    privateBFonts.Dispose();
                    privateBFonts = null;
                }

                // 임시 파일 정리
                CleanupTempFontFiles();
            }
            catch (Exception ex)
            {
                Logger.Error($"폰트 컬렉션 해제 중 오류: {ex.Message}", ex);
            }
        }

        // 폰트 생성 함수
        public static void FontCreate(AutoScaleMode autoScaleMode = AutoScaleMode.Font)
        {
            // In Dpi mode sizes are given in points and each base size is reduced by the
            // configured integer; otherwise sizes are in pixels with no reduction. With an
            // adjustment of 2, nfont_b_28 becomes 26 points and nfont_m_8 becomes 6.
            try
            {
                Logger.Info("폰트 생성을 시작합니다...");

                // An adjustment of 8 or more makes nfont_m_8 zero or negative, which Font rejects
                // with an exception that lands in the catch below.
                int size_adjust = autoScaleMode == AutoScaleMode.Dpi ? MSingleton.CfgHelper.GetInteger("Environment.Auto.Scale.Dpi.Dimension") : 0;
                GraphicsUnit graphics_unit = autoScaleMode == AutoScaleMode.Dpi ? GraphicsUnit.Point : GraphicsUnit.Pixel;

                Logger.Info($"AutoScaleMode: {autoScaleMode}, size_adjust: {size_adjust}, graphics_unit: {graphics_unit}");

                // 폰트 로딩이 성공했고 폰트 컬렉션이 유효한 경우에만 커스텀 폰트 생성
                if (_fontsLoadedSuccessfully && privateRFonts != null && privateMFonts != null && privateBFonts != null)
                {
                    CreateCustomFonts(size_adjust, graphics_unit);
                    Logger.Info("커스텀 폰트로 생성되었습니다.");
                }
                else
                {
                    CreateDefaultFonts(size_adjust, graphics_unit);
                    Logger.Info("기본 폰트로 생성되었습니다.");
                }
            }
            catch (Exception ex)
            {
                // The catch rebuilds every field from system fonts at base size in pixels, so a
                // failed custom or Dpi build still leaves fonts in place. An exception thrown
                // there is not caught.
                Logger.Error($"폰트 생성 중 오류 발생: {ex.Message}", ex);
                // 예외 발생 시 기본 폰트로 대체
                CreateDefaultFonts(0, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 커스텀 폰트들을 생성합니다.
        /// </summary>
        /// <param name="size_adjust">크기 조정값</param>
        /// <param name="graphics_unit">그래픽 단위</param>
        private static void CreateCustomFonts(int size_adjust, GraphicsUnit graphics_unit)
        {
            // Each weight uses the first family of its collection and one probed style for all its
            // sizes. Any exception is logged and rethrown so FontCreate falls back to system
            // fonts; fields assigned before the failure are then overwritten.
            try
            {
                // 각 폰트 패밀리에서 사용 가능한 스타일 확인
                FontStyle rStyle = GetAvailableFontStyle(privateRFonts!.Families[0]);
                FontStyle mStyle = GetAvailableFontStyle(privateMFonts!.Families[0]);
                FontStyle bStyle = GetAvailableFontStyle(privateBFonts!.Families[0]);

                Logger.Info($"Regular 폰트 스타일: {rStyle}, Medium 폰트 스타일: {mStyle}, Bold 폰트 스타일: {bStyle}");

                // Regular 폰트들 생성
                nfont_r_12 = new Font(privateRFonts.Families[0], 12 - size_adjust, rStyle, graphics_unit);
                nfont_r_13 = new Font(privateRFonts.Families[0], 13 - size_adjust, rStyle, graphics_unit);
                nfont_r_14 = new Font(privateRFonts.Families[0], 14 - size_adjust, rStyle, graphics_unit);
                nfont_r_16 = new Font(privateRFonts.Families[0], 16 - size_adjust, rStyle, graphics_unit);
                nfont_r_18 = new Font(privateRFonts.Families[0], 18 - size_adjust, rStyle, graphics_unit);

                // Medium 폰트들 생성
                nfont_m_8 = new Font(privateMFonts.Families[0], 8 - size_adjust, mStyle, graphics_unit);
                nfont_m_10 = new Font(privateMFonts.Families[0], 10 - size_adjust, mStyle, graphics_unit);
                nfont_m_11 = new Font(privateMFonts.Families[0], 11 - size_adjust, mStyle, graphics_unit);
                nfont_m_12 = new Font(privateMFonts.Families[0], 12 - size_adjust, mStyle, graphics_unit);
                nfont_m_14 = new Font(privateMFonts.Families[0], 14 - size_adjust, mStyle, graphics_unit);
                nfont_m_15 = new Font(privateMFonts.Families[0], 15 - size_adjust, mStyle, graphics_unit);
                nfont_m_16 = new Font(privateMFonts.Families[0], 16 - size_adjust, mStyle, graphics_unit);
                nfont_m_18 = new Font(privateMFonts.Families[0], 18 - size_adjust, mStyle, graphics_unit);
                nfont_m_19 = new Font(privateMFonts.Families[0], 19 - size_adjust, mStyle, graphics_unit);
                nfont_m_22 = new Font(privateMFonts.Families[0], 22 - size_adjust, mStyle, graphics_unit);
                nfont_m_40 = new Font(privateMFonts.Families[0], 40 - size_adjust, mStyle, graphics_unit);

                // Bold 폰트들 생성
                nfont_b_10 = new Font(privateBFonts.Families[0], 10 - size_adjust, bStyle, graphics_unit);
                nfont_b_12 = new Font(privateBFonts.Families[0], 12 - size_adjust, bStyle, graphics_unit);
                nfont_b_14 = new Font(privateBFonts.Families[0], 14 - size_adjust, bStyle, graphics_unit);
                nfont_b_15 = new Font(privateBFonts.Families[0], 15 - size_adjust, bStyle, graphics_unit);
                nfont_b_16 = new Font(privateBFonts.Families[0], 16 - size_adjust, bStyle, graphics_unit);
                nfont_b_18 = new Font(privateBFonts.Families[0], 18 - size_adjust, bStyle, graphics_unit);
                nfont_b_20 = new Font(privateBFonts.Families[0], 20 - size_adjust, bStyle, graphics_unit);
                nfont_b_22 = new Font(privateBFonts.Families[0], 22 - size_adjust, bStyle, graphics_unit);
                nfont_b_24 = new Font(privateBFonts.Families[0], 24 - size_adjust, bStyle, graphics_unit);
                nfont_b_26 = new Font(privateBFonts.Families[0], 26 - size_adjust, bStyle, graphics_unit);
                nfont_b_28 = new Font(privateBFonts.Families[0], 28 - size_adjust, bStyle, graphics_unit);
            }
            catch (Exception ex)
            {
                Logger.Error($"커스텀 폰트 생성 중 오류 발생: {ex.Message}", ex);
                throw; // 상위 메서드에서 처리할 수 있도록 예외를 다시 던짐
            }
        }

        /// <summary>
        /// 기본 폰트들을 생성합니다.
        /// </summary>
        /// <param name="size_adjust">크기 조정값</param>
        /// <param name="graphics_unit">그래픽 단위</param>
        private static void CreateDefaultFonts(int size_adjust, GraphicsUnit graphics_unit)
        {
            // Regular 기본 폰트들
            nfont_r_12 = GetDefaultFont(12 - size_adjust, FontStyle.Regular, graphics_unit);
            // Fills the same fields as CreateCustomFonts through GetDefaultFont, with no try of
            // its own, so an exception from any field propagates to FontCreate. Medium fields use
            // Regular style, so nfont_m_12 matches nfont_r_12 in this mode.
            nfont_r_13 = GetDefaultFont(13 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_r_14 = GetDefaultFont(14 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_r_16 = GetDefaultFont(16 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_r_18 = GetDefaultFont(18 - size_adjust, FontStyle.Regular, graphics_unit);

            // Medium 기본 폰트들 (Regular 스타일 사용)
            nfont_m_8 = GetDefaultFont(8 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_10 = GetDefaultFont(10 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_11 = GetDefaultFont(11 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_12 = GetDefaultFont(12 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_14 = GetDefaultFont(14 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_15 = GetDefaultFont(15 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_16 = GetDefaultFont(16 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_18 = GetDefaultFont(18 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_19 = GetDefaultFont(19 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_22 = GetDefaultFont(22 - size_adjust, FontStyle.Regular, graphics_unit);
            nfont_m_40 = GetDefaultFont(40 - size_adjust, FontStyle.Regular, graphics_unit);

            // Bold 기본 폰트들
            nfont_b_10 = GetDefaultFont(10 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_12 = GetDefaultFont(12 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_14 = GetDefaultFont(14 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_15 = GetDefaultFont(15 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_16 = GetDefaultFont(16 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_18 = GetDefaultFont(18 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_20 = GetDefaultFont(20 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_22 = GetDefaultFont(22 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_24 = GetDefaultFont(24 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_26 = GetDefaultFont(26 - size_adjust, FontStyle.Bold, graphics_unit);
            nfont_b_28 = GetDefaultFont(28 - size_adjust, FontStyle.Bold, graphics_unit);
        }

        /// <summary>
        /// Disposes every font field, then the collections and temp files. The fields are not
        /// reset, so they hold disposed fonts until FontCreate runs again, and
        /// LoadFontsFromResources is needed before FontCreate can use embedded fonts.
        /// </summary>
        public static void DisposeFonts()
        {
            try
            {
                // 모든 폰트 해제
                Font?[] fonts = new Font?[]
                {
                    nfont_m_8, nfont_m_10, nfont_m_11, nfont_m_12, nfont_m_14, nfont_m_15,
                    nfont_m_16, nfont_m_18, nfont_m_19, nfont_m_22, nfont_m_40,
                    nfont_r_12, nfont_r_13, nfont_r_14, nfont_r_16, nfont_r_18,
                    nfont_b_10, nfont_b_12, nfont_b_14, nfont_b_15, nfont_b_16,
                    nfont_b_18, nfont_b_20, nfont_b_22, nfont_b_24, nfont_b_26, nfont_b_28
                };

                foreach (Font? font in fonts)
                {
                    if (font != null)
                    {
                        try
                        {
                            // A font already disposed elsewhere is ignored so the loop goes on to
                            // the rest.
                            font.Dispose();
                        }
                        catch (ObjectDisposedException)
                        {
                            // 이미 해제된 폰트는 무시
                        }
                    }
                }

                DisposeFontCollections();

                Logger.Info("폰트 리소스가 정리되었습니다.");
            }
            catch (Exception ex)
            {
                Logger.Error($"폰트 리소스 정리 중 오류: {ex.Message}", ex);
            }
        }
    }
}
