namespace Lanvero.POS.Helper
{
    /// <summary>
    /// 영수증 프린터(ESC/POS) 제어 문자열
    /// </summary>
    public static class MPrinterHelper
    {
        // ESC a 1 : 가운데 정렬
        public static readonly string AlignCenter = "\x1B" + "a" + "\x01";

        // LF : 줄 바꿈
        public static readonly string LineFeed = "\n";

        // GS V 1 : 용지 자르기
        public static readonly string PaperCut = "\x1D" + "V" + "\x01";

        /// <summary>
        /// GS ! n : 글자 크기 (가로, 세로 배율 1~8)
        /// </summary>
        public static string ConvertFontSize(int width, int height)
        {
            return "\x1D" + "!" + (char)(((width - 1) << 4) | (height - 1));
        }
    }
}
