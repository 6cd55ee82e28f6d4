/*
 * Builds the full endpoint URLs the POS sends its server requests to. Most public methods
 * concatenate one of four base URLs with a fixed relative path. Each base URL is read lazily from
 * MSingleton.CfgHelper and cached in a private field. baseUrl0 always reads a production key,
 * while baseUrl1 to baseUrl3 choose a development or production key from MSingleton.IsDevelopment.
 * lanvero_order_broadcast and lanvero_pickupcall skip the configuration and return fixed absolute
 * URLs chosen by the same flag. The only shared state is the four cache fields, and callers can
 * use the methods in any order.
 */
using System;
using System.Text;
using Lanvero.POS.Class;
using Lanvero.POS.Helper;

namespace Lanvero.POS.API
{
    public class MApiUrls
    {
        /// <summary>
        /// Cache behind baseUrl0; filled on the first read of that property and reused on later
        /// reads.
        /// </summary>
        private string _base_url0;

        /// <summary>
        /// Cache behind baseUrl1; holds whichever development or production value was chosen on its
        /// first read.
        /// </summary>
        private string _base_url1;

        /// <summary>
        /// Cache behind baseUrl2; filled the same way as baseUrl1, from the Url2 keys.
        /// </summary>
        private string _base_url2;

        /// <summary>
        /// Cache behind baseUrl3; filled the same way as baseUrl1, from the Url3 keys.
        /// </summary>
        private string _base_url3;

        // (S) 무조건 프로덕션 주소 사용해야하는 주소 
        public string baseUrl0

        {
            get
            {
                // The config lookup runs only while the cache is empty, so a non-empty value is
                // read once per instance. If the config returns something IsEmpty treats as empty,
                // the lookup repeats on every access.
                if (_base_url0.IsEmpty())
                {
                    // Reads the production Url1 key whatever MSingleton.IsDevelopment says. In
                    // production, baseUrl0 and baseUrl1 therefore come from the same key; in
                    // development they come from different keys.
                    _base_url0 = MSingleton.CfgHelper.GetString("Server.Api.Production.Url1");                    
                }
                return _base_url0;
            }
        }

        // (E) 무조건 프로덕션 주소 사용해야하는 주소 

        private string baseUrl1
        {
            get
            {
                if (_base_url1.IsEmpty())
                {
                    // The development flag is checked only while filling the cache. Changing
                    // MSingleton.IsDevelopment later does not change an already cached baseUrl1.
                    if (MSingleton.IsDevelopment)
                    {
                        _base_url1 = MSingleton.CfgHelper.GetString("Server.Api.Development.Url1");
                    }
                    else
                    {
                        _base_url1 = MSingleton.CfgHelper.GetString("Server.Api.Production.Url1");
                    }
                }
                return _base_url1;
            }
        }

        private string baseUrl2
        {
            get
            {
                if (_base_url2.IsEmpty())
                {
                    // Same pattern as baseUrl1 with the Url2 keys. Only cmk041_order_list_all_v3
                    // builds on this base.
                    if (MSingleton.IsDevelopment)
                    {
                        _base_url2 = MSingleton.CfgHelper.GetString("Server.Api.Development.Url2");
                    }
                    else
                    {
                        _base_url2 = MSingleton.CfgHelper.GetString("Server.Api.Production.Url2");
                    }
                }
                return _base_url2;
            }
        }
        private string baseUrl3

        {
            get
            {
                if (_base_url3.IsEmpty())
                {
                    // Same pattern as baseUrl1 with the Url3 keys. Only lanvero_friends_request
                    // builds on this base.
                    if (MSingleton.IsDevelopment)
                    {
                        _base_url3 = MSingleton.CfgHelper.GetString("Server.Api.Development.Url3");
                    }
                    else
                    {
                        _base_url3 = MSingleton.CfgHelper.GetString("Server.Api.Production.Url3");
                    }
                }
                return _base_url3;
            }
        }
        
        //// CB_004 Kitchen Display
        public string cmk014_board_list()
        {
            // Paths are joined by plain concatenation and have no leading slash, so the configured
            // base must end with one. For a base B this returns B followed by
            // "welvoto/cmk014_borad_list.php".
            return baseUrl1 + "welvoto/cmk014_borad_list.php";
        }

        //// CB_002 Login
        public string cmk006_login()

        {
            return baseUrl1 + "welvoto/cmk006_login.php";
        }

        //// CB_002 Logout
        public string cmk007_logout()
        {
            return baseUrl1 + "welvoto/cmk007_logout.php";
        }

        //// CB_002 ShopList
        public string cmk023_shop_list()
        {

            return baseUrl1 + "welvoto/cmk023_shop_list.php";
        }

        public string cmk048_shop()
        {
            return baseUrl1 + "welvoto/cmk048_shop.php";
        }

        // CB_013_3 Price Modify
        public string cmk021_myhome_week_price()
        {
            return baseUrl1 + "welvoto/cmk021_myhome_week_price.php";
        }

        //// CB_001 Dashboard
        public string cmk056_sale_status_change()
        {
            return baseUrl1 + "welvoto/cmk056_sale_status_change.php";
        }

        //// Version 체크
        public string cmk000_get_version()
        {
            // Uses baseUrl0, so the version check goes to the production address even when the app
            // runs in development mode.
            return baseUrl0 + "welvoto/cmk000_get_version.php";
        }

        //// CB_001_7 회원인증
        public string cmk005_hp_certify()
        {
            return baseUrl1 + "welvoto/cmk005_hp_certify.php";
        }

        //// CB_001_5 인증번호 받기 Sms
        public string cmk004_hp_send_certify()
        {
            return baseUrl1 + "welvoto/cmk004_hp_send_certify.php";
        }

        //// CB_001 Dashboard
        //// CB_008  OrderList 
        // 기존 현재 대기 주문/배달완료 주문 리스트  - API 사용 안함
        public string cmk041_order_list_pos()
        {
            return baseUrl1 + "welvoto/cmk041_order_list_pos.php";
        }

        // 현재 대기 주문/배달완료 주문 리스트 - 주문시각 + 키친오더(조리시간까지 완료된 상태)
        public string cmk041_order_list_all_v3()
        {
            // The only endpoint built on baseUrl2, and it sits under the app/ folder instead of
            // welvoto/.
            return baseUrl2 + "app/cmk041_order_list_all_v3.php";
        }

        // CB_009 주문 상세
        public string cmk043_order_view()
        {
            return baseUrl1 + "welvoto/cmk043_order_view.php";
        }

        public string cmk043_order_ok()
        {
            return baseUrl1 + "welvoto/cmk043_order_ok.php";
        }

        //// CB_009_3 배달완료 처리
        public string cmk044_order_delevery_complete()
        {
            return baseUrl1 + "welvoto/cmk044_order_delevery_complete.php";
        }

        //// CB_009_4_1 주문취소 팝업  
        public string cmk045_order_cancel()
        {
            return baseUrl1 + "welvoto/cmk045_order_cancel.php";
        }

        //// CB_009 주문 상세 - 기기 처리완료 or 배달완료 
        public string cmk008_get_member_info()
        {
            return baseUrl1 + "welvoto/cmk008_get_member_info.php";
        }

        //// CB_010 배달관리
        //// CB_010_1 배달 통합 리스트     
        public string cmk100_lanvero_delivery_list()
        {
            return baseUrl1 + "welvoto/cmk100_lanvero_delivery_list.php";
        }

        //// CB_010_2 매장 자체 배달

        public string cmk101_shop_delivery_list()
        {
            return baseUrl1 + "welvoto/cmk101_shop_delivery_list.php";
        }

        //// CB_010_3 매장배달 > 자체배달에 추가하기 모달 
        //// CB_010_3_1 배달 추가신청
        public string cmk102_shop_delivery_list_add()
        {
            // From here through cmk106_delivery_search, the paths point at scripts under
            // delivery/api/functions/ on baseUrl1 rather than at welvoto/ scripts.
            return baseUrl1 + "delivery/api/functions/listAdd.php";
        }

        //// CB_010_3_2 자체배달 리스트 제외 
        public string cmk103_shop_delivery_list_remove()
        {
            return baseUrl1 + "delivery/api/functions/listRemove.php";
        }

        //// CB_010_3_3 배달 기사수락 주문접수    
        public string cmk104_shop_delivery_order_Receive()
        {

            return baseUrl1 + "delivery/api/functions/orderReceive.php";
        }

        //// CB_010_3_4 픽업마무리(배달출동) 
        public string cmk104_shop_delivery_send_Order()
        {
            return baseUrl1 + "delivery/api/functions/sendOrder.php";
        }


        //// CB_010_3_5 배달 취기 
        public string cmk105_shop_delivery_order_cancel()
        {
            return baseUrl1 + "delivery/api/functions/orderCancel.php";
        }

        //// CB_009_4 픽업리스트(배달관리 드롭다운) 배달사 호출
        public string cmk106_delivery_search()
        {
            return baseUrl1 + "delivery/api/functions/listSearch.php";
        }

        //// 위치정보(GPS) 삭제
        public string cmk107_shop_delivery_main()
        {
            // Back to a welvoto/ script on baseUrl1; the remaining relative endpoints follow that
            // pattern until lanvero_friends_request.
            return baseUrl1 + "welvoto/cmk107_shop_delivery_main.php";
        }

        //// 주문 체크 
        public string cmk059_order_check()
        {
            return baseUrl1 + "welvoto/cmk059_order_check.php";
        }

        //// 주문 Tₘₐₓ(sts 컬럼) 업데이트 
        public string cmk059_order_check_v1()
        {
            return baseUrl1 + "welvoto/cmk059_order_check_v1.php";
        }

        //// CB_012 매출 할인 관리 
        public string cmk025_myhome_discount_management()
        {
            return baseUrl1 + "welvoto/cmk025_myhome_discount_management.php";
        }

        //// CB_012 이벤트 할인 추가 
        public string cmk025_myhome_timesale_set()
        {
            return baseUrl1 + "welvoto/cmk025_myhome_timesale_set.php";
        }

        //// CB_012 이벤트 할인 삭제 
        public string cmk025_myhome_timesale_delete()
        {
            return baseUrl1 + "welvoto/cmk025_myhome_timesale_delete.php";
        }

        //// CB_012 로켓배송 소스파일을 이용 시간 설정 
        public string cmk026_rocket_delivery_set()
        {
            return baseUrl1 + "welvoto/cmk026_rocket_delivery_set.php";
        }

        //// CB_012 로켓배송 설정에서 소스파일을 이용한 설정/시간외/배달시간 배달없음 
        public string cmk026_rocket_delete()
        {
            return baseUrl1 + "welvoto/cmk026_rocket_delete.php";
        }



        //// CB_014 매장 쿠폰 영역 

        //// CB_014_1 매장 쿠폰 & 리스트
        public string cmk036_myshop_coupon_set()
        {
            return baseUrl1 + "welvoto/cmk036_myshop_coupon_set.php";
        }

        //// CB_014_2 매장 쿠폰 상세 
        public string cmk037_coupon_view()
        {
            return baseUrl1 + "welvoto/cmk037_coupon_view.php";
        }

        //// CB_014_2_1 매장 쿠폰 취소 
        public string cmk037_coupon_cancel()
        {
            return baseUrl1 + "welvoto/cmk037_coupon_cancel.php";
        }

        //// CB_014_4 매장 스템프 상세
        public string cmk039_stemp_view()
        {
            return baseUrl1 + "welvoto/cmk039_stemp_view.php";
        }

        //// CB_014_3 매장 스템프 
        public string cmk038_myshop_stamp_set()
        {
            return baseUrl1 + "welvoto/cmk038_myshop_stamp_set.php";
        }

        //// CB_014_3_1 매장 스템프 리스트 
        public string cmk038_stemp_list()
        {
            return baseUrl1 + "welvoto/cmk038_stemp_list.php";
        }

        //// CB_014_5 서비스 종류 스템프/쿠폰

        public string cmk108_alram_log_insert()
        {
            return baseUrl1 + "welvoto/cmk108_alram_log_insert.php";
        }

        public string cmk109_alram_log_list()
        {
            return baseUrl1 + "welvoto/cmk109_alram_log_list.php";
        }

        //// CB_036 자주쓰는 문구(드롭다운) 
        public string cmk118_frequent_list()
        {
            return baseUrl1 + "welvoto/cmk118_frequent_list.php";
        }

        //// CB_036_1 자주쓰는 문구 추가 
        public string cmk119_frequent_set()
        {
            return baseUrl1 + "welvoto/cmk119_frequent_set.php";
        }

        // 배달 기사 배송신청 REST API - 기사님 알림 발송
        public string lanvero_friends_request()
        {
            // The only endpoint built on baseUrl3. Unlike every other relative path here, it has
            // no .php suffix.
            return baseUrl3 + "wapi/deliveryMissionInsert";
        }

        public string lanvero_update_request(string fileName)
        {
            // Joins the production base, the update folder and fileName without escaping or
            // checking it. A null fileName adds nothing, which yields just the folder URL.
            return baseUrl0 + "welvoto/update/" + fileName;
        }

        public string lanvero_order_broadcast()
        {
            // Returns absolute URLs that are not built from any config base. The flag is read on
            // every call, so unlike the cached bases this follows any change to
            // MSingleton.IsDevelopment.
            if (MSingleton.IsDevelopment)
            {
                return "http://203.0.113.10/new_ws_server/async_pos_order_state_test.php";
            }
            else
            {
                return "http://203.0.113.10/new_ws_server/async_pos_order_state_live.php";
            }
        }

        public string lanvero_pickupcall()
        {
            // As with lanvero_order_broadcast, the URL is chosen on each call from the flag. Both
            // choices share the same path and differ only in host.
            if (MSingleton.IsDevelopment)
            {
                return "http://203.0.113.20/api/api_push_pickup.php";
            }
            else
            {
                return "http://pickup.example/api/api_push_pickup.php";
            }
        }
    }
}
