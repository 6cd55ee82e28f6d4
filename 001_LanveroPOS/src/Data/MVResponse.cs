namespace Lanvero.POS.Data
{
    /// <summary>
    /// 데이터베이스 작업 결과를 표준화하는 응답 클래스
    /// 모든 DB 작업의 성공/실패, 메시지, 오류 코드를 포함
    /// </summary>
    public class MVResponse<T>
    {
        public MVResponse()
        {
            success = false;
            message = "";
            error = 0;
        }

        /// <returns>작업 성공 여부</returns>
        public bool success{get;set;}

        /// <returns>결과 메시지</returns>
        public string message{get;set;}

        /// <returns>오류 코드</returns>
        public int error{get;set;}

        /// <returns>데이터</returns>
        public T data { get; set; }
    }
}
