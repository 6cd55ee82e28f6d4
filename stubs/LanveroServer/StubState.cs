// Stand-in for the Lanvero platform server (see Program.cs): the state it keeps, loaded from seed.json.
// Field names are those of the client's reply classes, so most objects are sent as they are.
using System;
using System.Collections.Generic;
using System.IO;

using Newtonsoft.Json;

namespace LanveroServer
{
    public class StubState
    {
        // the POS build that the server offers (cmk000) and the update zip it serves
        public string version { get; set; }
        public string versionCode { get; set; }
        // the token the POS sends first on the WebSocket
        public string wsToken { get; set; } = "";
        // next number for every od_idx, odl_idx, dsl_idx, cp_idx … the server hands out
        public int nextIdx { get; set; } = 50001;

        public List<Member> members { get; set; } = new List<Member>();
        public List<Shop> shops { get; set; } = new List<Shop>();
        public List<Agency> agencies { get; set; } = new List<Agency>();
        public List<Board> boards { get; set; } = new List<Board>();

        public List<Order> orders { get; set; } = new List<Order>();
        public List<AgencyLink> links { get; set; } = new List<AgencyLink>();
        public List<LoginSession> logins { get; set; } = new List<LoginSession>();
        public List<Alarm> alarms { get; set; } = new List<Alarm>();
        public List<TimeSale> timeSales { get; set; } = new List<TimeSale>();
        public List<Rocket> rockets { get; set; } = new List<Rocket>();
        // every start of 바로배달 (rocket_count counts a shop's starts of the day)
        public List<Rocket> rocketStarts { get; set; } = new List<Rocket>();
        public List<Coupon> coupons { get; set; } = new List<Coupon>();
        public List<Stamp> stamps { get; set; } = new List<Stamp>();
        public List<Frequent> frequents { get; set; } = new List<Frequent>();
        // SMS codes sent (cmk004) and phones verified (cmk005), by phone without dashes
        public Dictionary<string, SmsCode> smsCodes { get; set; } = new Dictionary<string, SmsCode>();
        public Dictionary<string, DateTime> smsVerified { get; set; } = new Dictionary<string, DateTime>();

        public static StubState Load(string file)
        {
            return JsonConvert.DeserializeObject<StubState>(File.ReadAllText(file));
        }

        public string NewIdx() => (nextIdx++).ToString();
        public static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }

    public class Member
    {
        public string mb_idx = "", mb_id = "", mb_pass = "", mb_name = "", mb_email = "", mb_hp = "";
        public string mb_saupja = "", mb_com_name = "", mb_uptae = "", mb_jongmok = "";
        public string mb_bank = "", mb_bank_num = "", mb_account_holder = "", mb_level = "", mb_status = "";
        public string sp_bcode = "", is_master = "N";
    }

    // one shop of a member, as cmk023 lists it (plus its menu, which customers order from)
    public class Shop
    {
        public string sp_idx = "", mb_idx = "", sp_name = "", sp_name_category = "", sp_category = "";
        public string sp_update = "", sp_order_status = "", sp_tel = "", sp_safe_tel = "", sp_addr1 = "", sp_addr2 = "";
        public string sp_origin = "", sp_delivery_type = "", sp_packing_discount = "0", sp_reservation_people_cnt = "0";
        public string mb_saupja = "", sp_x_pos = "", sp_y_pos = "";
        public string sp_sale_status = "SALE", sp_sale_status_type = "0", sp_sale_status_start_time = "", sp_sale_status_end_time = "";
        public List<MenuItem> menu = new List<MenuItem>();
    }

    public class MenuItem
    {
        public string sb_idx = "", sb_name = "";
        public int sb_price;
        public List<MenuOption> options = new List<MenuOption>();
    }

    public class MenuOption
    {
        public string ssb_idx = "", sbl_group_name = "", sbl_name = "";
        public int sbl_price;
    }

    // a delivery agency of the catalogue (cmk100) and the stores it knows (cmk106)
    public class Agency
    {
        public string dc_idx = "", dc_name = "";
        public List<AgencyStore> stores = new List<AgencyStore>();
    }

    public class AgencyStore
    {
        public string store_name = "", store_deposit = "", store_code = "";
    }

    // a member's link to an agency (cmk101)
    public class AgencyLink
    {
        public string dsl_idx = "", mb_idx = "", dc_idx = "", dc_name = "", dsl_alias = "", dsl_main = "N";
        public string store_code = "", vr_login_id = "", vr_auth_code = "";
    }

    public class Board
    {
        public string bd_idx = "", bc_code = "", bd_title = "", bd_contents = "", bd_s_date = "", bd_e_date = "";
        public string sd_idx = "", si_idx = "", bd_regdate = "", bd_editdate = "";
        public List<Dictionary<string, string>> file_list = new List<Dictionary<string, string>>();
    }

    // an order as the client reads it: data (top-level Data) and data_sub (DataSub with option)
    public class Order
    {
        public OrderData data = new OrderData();
        public List<OrderLine> data_sub = new List<OrderLine>();
    }

    public class OrderData
    {
        public string od_idx = "", od_num = "", od_status = "", mb_idx = "", mb_id = "", sp_idx = "", sp_mb_idx = "";
        public string od_title = "", od_addr1 = "", od_addr2 = "", od_addr3 = "", od_hp = "", od_msg = "", od_rider_memo = "";
        public string od_delivery_type = "", od_pay_type = "", od_paymethod = "";
        public string od_amount = "0", od_delivery_amount = "0", od_packing_amount = "0", od_coupon_amount = "0";
        public string od_point_amount = "0", od_total_amount = "0", od_pay_amount = "0";
        public string od_regdate = "", od_paydate = "", od_delivery_time = "", od_cancel_type = "";
        public string dc_idx = "", dor_status = "", dor_regdate = "", od_delivery_receive_time = "", rider_arrive_time = "";
    }

    public class OrderLine
    {
        public string odl_idx = "", od_idx = "", sb_idx = "", sp_idx = "", sb_name = "", sb_cnt = "1", odl_regdate = "";
        public int sb_price; // unit price of the menu, options apart
        public List<OrderOption> option = new List<OrderOption>();
    }

    public class OrderOption
    {
        public string sbl_idx = "", sb_idx = "", ssb_idx = "", ssb_num = "1", sbl_name = "", sbl_group_name = "";
        public string sbl_num = "", sbl_type = "1", sbl_price = "0", sbl_regdate = "";
    }

    public class LoginSession
    {
        public string token = "", mb_idx = "", device_uuid = "", regdate = "";
    }

    public class Alarm
    {
        public string pal_idx = "", mb_idx = "", od_num = "", od_idx = "", pal_log = "", pal_regdate = "";
    }

    public class TimeSale
    {
        public string sp_idx = "", hour = "", sale = "", sale_time = "", ts_start_day = "", ts_end_day = "";
    }

    public class Rocket
    {
        public string sp_idx = "", rocket_time = "", sp_rocket_time = "", rocket_count = "0";
    }

    public class Coupon
    {
        public string cp_idx = "", sp_idx = "", cp_use = "Y", cp_make_max = "", cp_price = "", cp_period_use = "";
        public string cp_e_date = "", cp_use_cnt = "0", cp_regdate = "";
    }

    public class Stamp
    {
        public string sts_idx = "", sp_idx = "", sts_status = "1", sts_regdate = "", sts_publication_cnt = "";
        public string sts_use_cnt = "0", cnt = "0", sts_free = "", ssb_idx = "";
    }

    // a shop's regular-customer cashback (cmk118/cmk119)
    public class Frequent
    {
        public string fc_idx = "", mb_idx = "", sp_idx = "", fc_use = "N", fc_show = "Y", fc_save = "0";
        public string fc_regdate = "", fc_editdate = "", fc_start_day = "";
    }

    public class SmsCode
    {
        public string code = "";
        public DateTime sent;
    }
}
