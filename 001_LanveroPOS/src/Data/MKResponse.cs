namespace Lanvero.POS.Data
{
    /// <summary>
    /// API 응답을 표준화하는 제네릭 클래스
    /// </summary>
    /// <typeparam name="T">응답 데이터 타입</typeparam>
    public class MKResponse<T> where T : new()
    {
        /// <summary>
        /// 생성자 - MKResponse 초기화
        /// </summary>
        public MKResponse()
        {
            success = false;
            message = "";
            error = 0;
            data = new T();
        }

        /// <summary>
        /// API 호출 성공 여부
        /// </summary>
        public bool success { get; set; }

        /// <summary>
        /// 응답 메시지
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 오류 코드
        /// </summary>
        public int error { get; set; }

        /// <summary>
        /// 응답 데이터
        /// </summary>
        public T data { get; set; }
    }
}
