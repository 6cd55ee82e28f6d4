/*
 * Keeps process-wide static state for the signed-in user, their shops, the info boards and the
 * delivery companies, for the rest of the program to read. Shop objects are built from CMK023 list
 * items and held in the static ShopList. UpdateSaleStatus fetches the list again and patches only
 * shops already held, matched by Index. Board keeps one static list per board type: GetBoardList
 * sends the indexes it already holds and replaces that list when the result code is "1" or "3".
 * MDeliveryCompany keeps the company catalogue and the user's own delivery list, where
 * SetMainDelivery marks the main entry. Every collection is static and shared, and the code takes
 * no locks around reads or replacements.
 */
using System;
using Lanvero.POS.Class;
using Lanvero.POS.Helper;
using System.Threading.Tasks;
using System.Windows;
using Lanvero.POS.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanvero.POS.Properties;

namespace Lanvero.POS.Data.Model
{
    /// <summary>
    /// Every member is static, so the whole process shares one copy of the user's profile, settings
    /// and session values. Nothing in this file assigns them, so until something does they hold
    /// their defaults: null for strings, false for bools and 0 for ints.
    /// </summary>
    public static class MUserInfo
    {
        // cmk011 DATA 명세에 사용되는 프로퍼티
        #region UserInfo TypeProperty
        public static string UName { get; set; }
        public static string UEmail { get; set; }
        public static string USaupja { get; set; }
        public static string U_C_Name { get; set; }
        public static string UUptae { get; set; }
        public static string UJongmok { get; set; }
        public static string UBank { get; set; }
        public static string UBankNum { get; set; }
        public static string UAccount { get; set; }
        public static string ULevel { get; set; }
        public static string UStatus { get; set; }
        /// <summary>
        /// Ulevel and Ustatus differ from ULevel and UStatus only in letter case. C# is
        /// case-sensitive, so these are four separate properties, and setting one never changes its
        /// look-alike.
        /// </summary>
        public static string Ulevel { get; set; }
        public static string Ustatus { get; set; }
        public static string IsMaster { get; set; } // N or Y
        #endregion

        // local 설정정값
        #region UserSetting Property

        public static string UBcode { get; set; }
        public static bool AutoLogin { get; set; }
        public static bool AutoStartup { get; set; }
        public static bool UseIcon { get; set; }
        public static bool IsFixDeliveryTime { get; set; }
        public static int DefaultDeliveryTime { get; set; }
        public static bool IsFixPickupTime { get; set; }
        public static int DefaultPickupTime { get; set; }
        public static int DefaultRiderCallTime { get; set; }
        public static bool UseRiderCall { get; set; }
        public static bool UseSound { get; set; }
        /// <summary>
        /// No range is enforced here, so any int can be stored.
        /// </summary>
        public static int SoundVolume { get; set; }
        public static bool UseDeliverySound { get; set; }
        public static bool UsePickupSound { get; set; }
        public static bool UsePrint { get; set; }
        public static bool UseLanveroFriends { get; set; }
        #endregion

        public static string UToken { get; set; }
        public static string UAccessId { get; set; }
        public static string UloginType { get; set; }
        public static string UId { get; set; }
        /// <summary>
        /// Shop.UpdateSaleStatus passes UIdx to cmk023_shop_list as the first argument, so it
        /// decides whose shop list is fetched.
        /// </summary>
        public static string UIdx { get; set; }
        public static string UPass { get; set; }
        public static string UuuId { get; set; }
        public static string UHp { get; set; }
    }

    /// <summary>
    /// Each instance describes one shop, while the static members act as a shared registry of all
    /// loaded shops.
    /// </summary>
    public class Shop
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(Shop));
        /// <summary>
        /// Both counts rescan ShopList on every read. For example, with three shops of which two
        /// have IsOpen true, OpenCount is 2 and CloseCount is 1.
        /// </summary>
        public static int OpenCount => ShopList.Count(x => x.IsOpen);
        public static int CloseCount => ShopList.Count(x => !x.IsOpen);

        /// <summary>
        /// Each read builds a new List, so adding to or removing from the result leaves ShopList
        /// unchanged. The Shop objects inside are the same references, though, so editing one
        /// changes the registry.
        /// </summary>
        public static List<Shop> OpenShopList => ShopList.Where(x => x.IsOpen).ToList();
        public static List<Shop> CloseShopList => ShopList.Where(x => !x.IsOpen).ToList();

        /// <summary>
        /// ShopList starts empty, so the counts above are 0 and the filtered lists are empty until
        /// shops are added.
        /// </summary>
        public static List<Shop> ShopList { get; set; } = new List<Shop>();
        /// <summary>
        /// String properties default to "" rather than null. The constructor fills only some of
        /// them; the rest, such as ZipCode, PostCode and most sp_ fields, stay "" unless assigned
        /// later.
        /// </summary>
        public string Index { get; set; } = "";
        public string BusinessRegisterNumber { get; set; } = "";
        public string SalesIndex { get; set; } = "";
        public string JoinIndex { get; set; } = "";
        public string CategoryIndex { get; set; } = "";
        public string LastUpdate { get; set; } = "";
        public string OrderStatus { get; set; } = "";
        public string Name { get; set; } = "";
        public string NameAndCategory { get; set; } = "";
        public string Code { get; set; } = "";
        public string TelNumber { get; set; } = "";
        public string SafeTelNumber { get; set; } = "";
        public string MinPrice { get; set; } = "";
        public string NowPayment { get; set; } = "";
        public string MeetingPayment { get; set; } = "";
        public string ZipCode { get; set; } = "";
        public string PostCode { get; set; } = "";
        public string Address_1 { get; set; } = "";
        public string Address_2 { get; set; } = "";
        public string Province { get; set; } = "";
        public string City { get; set; } = "";
        public string District { get; set; } = "";
        public string Latitude { get; set; } = "";
        public string Longitude { get; set; } = "";
        public string bcode { get; set; } = "";
        public string si_idx { get; set; } = "";
        public string sd_idx { get; set; } = "";
        public string sp_file_cnt { get; set; } = "";
        public string sp_franchisor_yn { get; set; } = "";
        public string fc_idx { get; set; } = "";
        public string sp_category_cnt { get; set; } = "";
        public string fc_idx2 { get; set; } = "";
        public string sp_fc_category_cnt { get; set; } = "";
        public string sp_category { get; set; } = "";
        public string Origin { get; set; } = "";
        public string sp_time_type { get; set; } = "";
        public string sp_time1_all { get; set; } = "";
        public string sp_time1_start_hour { get; set; } = "";
        public string sp_time1_start_min { get; set; } = "";
        public string sp_time1_end_hour { get; set; } = "";
        public string sp_time1_end_min { get; set; } = "";
        public string sp_time2_all { get; set; } = "";
        public string sp_time2_start_hour { get; set; } = "";
        public string sp_time2_start_min { get; set; } = "";
        public string sp_time2_end_hour { get; set; } = "";
        public string sp_time2_end_min { get; set; } = "";
        public string sp_time3_all { get; set; } = "";
        public string sp_time3_start_hour { get; set; } = "";
        public string sp_time3_start_min { get; set; } = "";
        public string sp_time3_end_hour { get; set; } = "";
        public string sp_time3_end_min { get; set; } = "";
        public string sp_holiday_cnt { get; set; } = "";
        public string DeliveryType { get; set; } = "";
        public string PickupDisCount { get; set; } = "";
        public string sp_delivery_area_cnt { get; set; } = "";
        public string sp_contents { get; set; } = "";
        public string sp_benefit { get; set; } = "";
        public string sp_memo { get; set; } = "";
        public string sp_order_type { get; set; } = "";
        public string sp_bank { get; set; } = "";
        public string sp_bank_num { get; set; } = "";
        public string sp_account_holder { get; set; } = "";
        public string sp_order_status { get; set; } = "";
        public string sp_deposit_date { get; set; } = "";
        public string sp_tax_status { get; set; } = "";
        public string sp_review { get; set; } = "";
        public string sp_p_relation { get; set; } = "";
        public string sp_time_sale { get; set; } = "";
        public string sp_rocket_time { get; set; } = "";
        public string sp_new_menu_time { get; set; } = "";
        public string sp_like_cnt { get; set; } = "";
        public string sp_coupon_time { get; set; } = "";
        public string sp_stemp_use { get; set; } = "";
        public string sp_score { get; set; } = "";
        public string sp_sell_cnt { get; set; } = "";
        public string sp_update { get; set; } = "";
        public string sp_regdate { get; set; } = "";
        public string sp_menu_update { get; set; } = "";
        public string sp_sale_status { get; set; } = "";
        public string sp_sale_update { get; set; } = "";
        public string sp_call_status { get; set; } = "";
        public string ReservationPeopleCount { get; set; } = "";
        /// <summary>
        /// The default of "0" matches the fallback the constructor uses for values it does not
        /// accept.
        /// </summary>
        public string SaleStatusType { get; set; } = "0";
        /// <summary>
        /// DateTime.MinValue is the default for both times until the constructor or
        /// UpdateSaleStatus assigns them.
        /// </summary>
        public DateTime SaleStatusStartTime { get; set; } = DateTime.MinValue;
        public DateTime SaleStatusEndTime { get; set; } = DateTime.MinValue;
        public string sp_is_polygon { get; set; } = "";
        public string sp_mkb_sign { get; set; } = "";
        public string sp_tmon_sign { get; set; } = "";
        public string sp_delivery_time { get; set; } = "";
        public string sp_pickup_time { get; set; } = "";
        public string sp_duty_free { get; set; } = "";
        public string sp_allergic { get; set; } = "";
        public string mk_idx { get; set; } = "";
        public string sp_use_bowl { get; set; } = "";
        public string sp_market_introduce { get; set; } = "";
        public string sp_name_category { get; set; } = "";
        public string timeset_count { get; set; } = "";
        public string rocket_count { get; set; } = "";
        public string rocket_time { get; set; } = "";
        public string main_img { get; set; } = "";
        public string main_img_thumb { get; set; } = "";
        public List<string> market_file { get; set; } = new List<string>();
        public string is_market { get; set; } = "";
        /// <summary>
        /// The constructor copies a subset of the item's fields, under different names; for
        /// example, sp_idx goes to Index and sp_name goes to Name.
        /// </summary>
        public Shop(Lanvero.POS.Data.Entity.CMK023.List item)
        {
            NameAndCategory = item.sp_name_category;

            Index = item.sp_idx;
            Name = item.sp_name;
            CategoryIndex = item.sp_category;
            LastUpdate = item.sp_update;
            OrderStatus = item.sp_order_status;
            // IsOpen is true only when sp_sale_status is exactly "SALE". The compare is
            // case-sensitive, so "sale" or a null value gives false.
            IsOpen = item.sp_sale_status == "SALE";
            TelNumber = item.sp_tel;
            SafeTelNumber = item.sp_safe_tel;
            Address_1 = item.sp_addr1;
            Address_2 = item.sp_addr2;
            Origin = item.sp_origin;
            DeliveryType = item.sp_delivery_type;
            PickupDisCount = item.sp_packing_discount;
            ReservationPeopleCount = item.sp_reservation_people_cnt;

            // The item's x position is stored as Latitude and its y position as Longitude.
            Latitude = item.sp_x_pos;
            Longitude = item.sp_y_pos;
            BusinessRegisterNumber = item.mb_saupja;
            // Only "0" through "3" are kept as received. Any other value, such as "5", an empty
            // string or null, falls to default and is stored as "0"; a switch on a null string
            // matches no case label.
            switch (item.sp_sale_status_type)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                    SaleStatusType = item.sp_sale_status_type;
                    break;
                default:
                    SaleStatusType = "0";
                    break;
            }
            SaleStatusStartTime = item.sp_sale_status_start_time.ToDateTime();
            SaleStatusEndTime = item.sp_sale_status_end_time.ToDateTime();
        }
        /// <summary>
        /// IsOpen is written by the constructor and by UpdateSaleStatus. OpenCount, CloseCount,
        /// OpenShopList and CloseShopList all read it.
        /// </summary>
        public bool IsOpen { get; set; }
        /// <summary>
        /// This is async void, so callers cannot await it or see its failures. It runs on its own,
        /// and any exception is caught and logged below. Shops in the response with no match in
        /// ShopList are ignored, and held shops missing from the response keep their old values.
        /// </summary>
        public static async void UpdateSaleStatus()
        {
            try
            {
                var response = await MSingleton.ApiRequest.cmk023_shop_list(MUserInfo.UIdx, "");
                // Either "1" or "ok" counts as a usable result. Any other code leaves every shop
                // unchanged, with nothing logged.
                if (response.data.resultCode == "1" || response.data.resultCode == "ok")
                {
                    foreach (var item in response.data.list)
                    {
                        // FirstOrDefault means that if two held shops share an Index, only the
                        // first one is updated.
                        Shop shop = ShopList.FirstOrDefault(x => x.Index == item.sp_idx);
                        if (shop != null)
                        {
                            shop.IsOpen = item.sp_sale_status == "SALE";
                            // Here SaleStatusType is assigned exactly as received, without the
                            // "0"–"3" mapping the constructor applies.
                            shop.SaleStatusType = item.sp_sale_status_type;
                            shop.SaleStatusStartTime = item.sp_sale_status_start_time.ToDateTime();
                            shop.SaleStatusEndTime = item.sp_sale_status_end_time.ToDateTime();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // If an exception is thrown partway through the loop, shops handled before it keep
                // their new values and later ones keep their old values.
                _logger.Error("매장 판매 상태 갱신 실패", ex);
            }
        }
    }

    public class Board
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(Board));
        /// <summary>
        /// GetBoardList replaces these lists as whole objects rather than changing their contents,
        /// so a reference taken earlier still points to the old list.
        /// </summary>
        public static List<Lanvero.POS.Data.Entity.info> NewsBoardList { get; set; } = new List<Lanvero.POS.Data.Entity.info>();
        public static List<Lanvero.POS.Data.Entity.info> TipBoardList { get; set; } = new List<Lanvero.POS.Data.Entity.info>();
        public static List<Lanvero.POS.Data.Entity.info> NoticeBoardList { get; set; } = new List<Lanvero.POS.Data.Entity.info>();
        public static List<Lanvero.POS.Data.Entity.info> UpdateBoardList { get; set; } = new List<Lanvero.POS.Data.Entity.info>();

        /// <summary>
        /// These are instance properties over static lists, so every Board instance returns the
        /// same counts.
        /// </summary>
        public int NewBoardCount => NewsBoardList.Count;
        public int TipBoardCount => TipBoardList.Count;
        public int NoticeBoardCount => NoticeBoardList.Count;
        public int UpdateBoardCount => UpdateBoardList.Count;

        /// <summary>
        /// Despite the Get prefix these are properties. Each read projects bd_idx into a new list.
        /// </summary>
        public static List<string> GetNewsIndexList => NewsBoardList.Select(x => x.bd_idx).ToList();
        public static List<string> GetTipIndexList => TipBoardList.Select(x => x.bd_idx).ToList();
        public static List<string> GetNoticeIndexList => NoticeBoardList.Select(x => x.bd_idx).ToList();
        public static List<string> GetUpdateIndexList => UpdateBoardList.Select(x => x.bd_idx).ToList();

        /// <summary>
        /// The return value is -1 when the transport fails, when the result code is not recognised,
        /// or when an exception is thrown. For "1" and "3", the matching static list is replaced
        /// with the response list and that number is returned. For "2", the list is left untouched
        /// and 2 is returned.
        /// </summary>
        public static async Task<int> GetBoardList(BoardType type)
        {
            try
            {
                string bc_code = "";
                string boardIndexList = "";
                // For a type outside the four cases, bc_code and boardIndexList both stay "", and
                // the request is still sent with them.
                switch (type)
                {
                    case BoardType.New:
                        bc_code = "new";
                        // The held indexes are sent as one comma-separated string; for example,
                        // ["5","7"] becomes "5,7". An empty list sends "".
                        boardIndexList = string.Join(",", GetNewsIndexList.ToArray());
                        break;
                    case BoardType.Tip:
                        bc_code = "tip";
                        boardIndexList = string.Join(",", GetTipIndexList.ToArray());
                        break;
                    case BoardType.Notice:
                        bc_code = "notice";
                        boardIndexList = string.Join(",", GetNoticeIndexList.ToArray());
                        break;
                    case BoardType.Update:
                        bc_code = "update";
                        boardIndexList = string.Join(",", GetUpdateIndexList.ToArray());
                        break;
                    default:
                        break;
                }

                var response = await MSingleton.ApiRequest.cmk014_board_list(bc_code, MUserInfo.UBcode, boardIndexList);

                // The success flag is checked before response.data is read, so a failed transport
                // returns -1 without touching any list.
                if (!response.success)
                {
                    return -1;
                }

                // This variable is never changed, so the final else always returns -1.
                int resultCode = -1;
                if (response.data.resultCode == "1")
                {
                    switch (type)
                    {
                        case BoardType.New:
                            NewsBoardList = response.data.list;
                            break;
                        case BoardType.Tip:
                            TipBoardList = response.data.list;
                            break;
                        case BoardType.Notice:
                            NoticeBoardList = response.data.list;
                            break;
                        case BoardType.Update:
                            UpdateBoardList = response.data.list;
                            break;
                        default:
                            break;
                    }
                    return 1;
                }
                else if (response.data.resultCode == "2")
                {
                    return 2;
                }
                else if (response.data.resultCode == "3")
                {
                    // This branch replaces the list exactly as for "1"; only the returned number
                    // differs.
                    switch (type)
                    {
                        case BoardType.New:
                            NewsBoardList = response.data.list;
                            break;
                        case BoardType.Tip:
                            TipBoardList = response.data.list;
                            break;
                        case BoardType.Notice:
                            NoticeBoardList = response.data.list;
                            break;
                        case BoardType.Update:
                            UpdateBoardList = response.data.list;
                            break;
                        default:
                            break;
                    }
                    return 3;
                }
                else
                {
                    return resultCode;
                }

            }
            catch (Exception exception)
            {

                // Only the exception message is logged, not the stack trace, and execution
                // continues to the -1 below.
                _logger.Error(exception.Message);
            }

            return -1;
        }

        /// <summary>
        /// This sends the same request as GetBoardList but never changes any list. It returns false
        /// for a transport failure, for result code "2", or for an exception. Any other code,
        /// including unrecognised ones, returns true.
        /// </summary>
        public static async Task<bool> CheckBoardList(BoardType type)
        {
            try
            {
                string bc_code = "";
                string boardIndexList = "";
                switch (type)
                {
                    case BoardType.New:
                        bc_code = "new";
                        boardIndexList = string.Join(",", GetNewsIndexList.ToArray());
                        break;
                    case BoardType.Tip:
                        bc_code = "tip";
                        boardIndexList = string.Join(",", GetTipIndexList.ToArray());
                        break;
                    case BoardType.Notice:
                        bc_code = "notice";
                        boardIndexList = string.Join(",", GetNoticeIndexList.ToArray());
                        break;
                    case BoardType.Update:
                        bc_code = "update";
                        boardIndexList = string.Join(",", GetUpdateIndexList.ToArray());
                        break;
                    default:
                        break;
                }
                var response = await MSingleton.ApiRequest.cmk014_board_list(bc_code, MUserInfo.UBcode, boardIndexList);
                if (!response.success)
                    return false;

                if (response.data.resultCode == "2")
                    return false;
                else
                    return true;
            }
            catch (Exception exception)
            {
                _logger.Error(exception.Message);
            }
            return false;
        }

        /// <summary>
        /// Only the Notice and Update lists are searched. New, Tip and any other type return an
        /// empty list.
        /// </summary>
        public static List<Lanvero.POS.Data.Entity.info> SearchBoardList(BoardType type, string searchText)
        {
            try
            {
                switch (type)
                {
                    case BoardType.Notice:
                        // string.Contains is ordinal and case-sensitive, and an empty searchText
                        // matches every entry. A null searchText, or a null title or contents,
                        // throws; the catch logs it and returns an empty list. The result is a new
                        // list holding the same info objects.
                        return NoticeBoardList.Where(x => x.bd_title.Contains(searchText) || x.bd_contents.Contains(searchText)).ToList();
                    case BoardType.Update:
                        return UpdateBoardList.Where(x => x.bd_title.Contains(searchText) || x.bd_contents.Contains(searchText)).ToList();
                    default:
                        return new List<Lanvero.POS.Data.Entity.info>();
                }

            }
            catch (Exception exception)
            {
                _logger.Error(exception.Message);
            }
            return new List<Lanvero.POS.Data.Entity.info>();
        }
    }

    /// <summary>
    /// The catalogue of known companies and the user's own delivery entries are kept apart as two
    /// static collections.
    /// </summary>
    public static class MDeliveryCompany
    {
        public class DeliveryCompany
        {
            public string Index { get; set; }
            public string Name { get; set; }
        }

        public class Delivery
        {
            public string DslIndex { get; set; }
            public string Name { get; set; } // 배달사 이름
            public string Index { get; set; } // 배달사 키
            public string Alias { get; set; }
            public bool IsMain { get; set; }
        }

        /// <summary>
        /// Both lookup methods search this list by exact, case-sensitive Name and take the first
        /// match.
        /// </summary>
        public static List<DeliveryCompany> DeliveryList { get; set; } = new List<DeliveryCompany>();
        /// <summary>
        /// ObservableCollection raises change notifications when items are added or removed. A
        /// change to an item's property, such as IsMain, raises none, because Delivery has only
        /// plain auto-properties.
        /// </summary>
        public static ObservableCollection<Delivery> UserDeliveryList { get; set; } = new ObservableCollection<Delivery>();

        /// <summary>
        /// Returns the first matching company's Index, or "" when no name matches. For example, a
        /// name absent from DeliveryList yields "".
        /// </summary>
        public static string GetDeliveryIndex(string deliveryName)
        {
            var company = DeliveryList.FirstOrDefault(x => x.Name == deliveryName);
            return company?.Index ?? "";
        }

        /// <summary>
        /// Returns null when no name matches, so callers must check before using the result.
        /// </summary>
        public static DeliveryCompany GetDeliveryCompany(string deliveryName)
        {
            return DeliveryList.FirstOrDefault(x => x.Name == deliveryName);
        }

        /// <summary>
        /// Every entry is rewritten in one pass. If no entry has the given index, all end up with
        /// IsMain false. If several share that index, all of them become main.
        /// </summary>
        public static void SetMainDelivery(string index)
        {
            var delivery = UserDeliveryList.FirstOrDefault(x => x.Index == index);
            foreach (var item in UserDeliveryList)
            {
                // The compare is exact and case-sensitive against Delivery.Index, not against
                // DslIndex.
                if (item.Index == index)
                {
                    item.IsMain = true;
                }
                else
                {
                    item.IsMain = false;
                }
            }
        }
    }
}
