namespace Lanvero.POS.Data.Model
{
    public enum ConnectionType
    {
        // 0
        Serial = 0,

        // 1
        Windows,

        // 2
        Socket
    }
    // 업데이트할 게시글 타입
    public enum BoardType
    {
        New = 1,
        Tip,
        Notice,
        Update
    }

    //준비완료 불가능코드   // 주문취소 타입
    public enum OrderCancelCode
    {
        ShopCondition = 1,            // 매장사정
        OrderQuantity = 2,            // 주문량이 많음
        MaterialShortage = 3,         // 재료 소진
        Etc = 4,                      // 기타
        DeliveryConditionDifferent = 6,        // 배달조건 상이 (추후 고도화)
        DeliveryAreaDifferent = 7,          // 배달가능지역이 아닌 주문 (추후 고도화)
        TemporaryHoliday = 8,            // 임시휴무
        CustomerCancel = 10,          // 고객취소 -> 사용안하고 취소코드 6번 코드로 대체
        CustomerRequest = 11          // 고객요청에 의한 취소 ( '고객 사정 또는 단순 변심' ) 
    }
}
