/*
 * Two generic response wrappers each carry a success flag, message, error code and data, and both
 * start as a failure with an empty message and error zero.
 */
namespace Lanvero.Patcher.Data
{
    public class MVResponse<T>
    {
        public MVResponse()
        {
            success = false;
            message = "";
            error = 0;
        }
        
        // 성공/실패 여부
        public bool success { get; set; }
        // 메세지
        public string message { get; set; }
        // 에러 코드
        public int error { get; set; }
        // 데이터 내용
        public T data { get; set; }
    }
    
    public class MKResponse<T> where T : new()
    {
        public MKResponse()
        {
            success = false;
            message = "";
            error = 0;
            // The new() constraint lets data start as a fresh instance; in MVResponse, data stays
            // default(T), which is null for reference types.
            data = new T();
        }
        
        // 성공/실패 여부
        public bool success { get; set; }
        // 메세지
        public string message { get; set; }
        // 에러 코드
        public int error { get; set; }
        // 데이터 내용
        public T data { get; set; }
    }
}
