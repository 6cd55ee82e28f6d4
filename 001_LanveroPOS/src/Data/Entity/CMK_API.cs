/*
 * Declares the response shapes for a set of numbered calls, each deriving from CMKHeader so that
 * every one carries resultCode and resultMsg beside its own payload. Most payloads are plain
 * public string fields. The order types Data, DataSub and Option use properties with "" defaults,
 * and Data raises change notifications through NotifyClass. CMK042, CMK043, CMK055 and Order
 * (listed by CMK041) share the namespace-level Data and DataSub. Several other classes declare
 * nested types named Data, DataSub or List that hide those names inside them. CMK055 wraps one
 * order and offers a computed status, the delivery type and delivery-status updates that write
 * into its data.
 */
using System.Collections.Generic;

namespace Lanvero.POS.Data.Entity
{
    /// <summary>
    /// CMK000, CMK044, CMK045, CMK048, CMK056 and CMK102 to CMK105 have the same two fields but are
    /// separate types, so none can be assigned to another, and a change to one shape does not carry
    /// over to the rest.
    /// </summary>
    public class CMK000 : CMKHeader
    {
        public string versionCode;
        public string version;
    }
    public class CMK004 : CMKHeader
    {
        public string result_sms;
    }
    /// <summary>
    /// Has no payload fields, so only the inherited resultCode and resultMsg are carried; CMK007,
    /// CMK036, CMK107, CMK108 and CMK119 are empty in the same way.
    /// </summary>
    public class CMK005 : CMKHeader
    {
         
    }
    public class CMK006 : CMKHeader
    {
        public string is_master;
        public string AccessToken;
        public string AccessID;

        /// <summary>
        /// Typed as the nested CMK006.Data declared just below, which hides the namespace-level
        /// order Data inside this class.
        /// </summary>
        public Data data;
        /// <summary>
        /// Has the same field list as CMK008.Data but is a distinct type, so values cannot pass
        /// between the two without copying field by field.
        /// </summary>
        public class Data
        {
            public string mb_idx;
            public string mb_id;
            public string mb_name;
            public string mb_email;

            public string mb_hp;
            public string mb_saupja;
            public string mb_com_name;
            public string mb_uptae;

            public string mb_jongmok;
            public string mb_bank;
            public string mb_bank_num;
            public string mb_account_holder;

            public string mb_level;
            public string mb_status;
            public string sp_bcode;
        }
    }
    public class CMK007 : CMKHeader
    {
         
    }
    public class CMK008 : CMKHeader
    {
        public string is_master;
        public string AccessToken;
        public string AccessID;

        public Data data;
        public class Data
        {
            public string mb_idx;
            public string mb_id;
            public string mb_name;
            public string mb_email;
          
            public string mb_hp;
            public string mb_saupja;
            public string mb_com_name;
            public string mb_uptae;
           
            public string mb_jongmok;
            public string mb_bank;
            public string mb_bank_num;
            public string mb_account_holder;
           
            public string mb_level;
            public string mb_status;
            public string sp_bcode;
        }
    }
    public class CMK014 : CMKHeader
    {
        /// <summary>
        /// info is declared at namespace level, so other types here can use it too; each entry
        /// nests its own file_list of FileList items.
        /// </summary>
        public List<info> list;
    }
    public class info
    {
        public string bd_idx;
        public string bc_code;
        public string bd_title;
        public string bd_contents;
        public string bd_s_date;
        public string bd_e_date;
        public string sd_idx;
        public string si_idx;
        public string bd_regdate;

        public string bd_editdate;
        public List<FileList> file_list;
    }
    public class FileList
    {

        public string fi_idx;
        public string fi_num;
        public string bd_idx;
        public string fi_name;

        public string fi_name_org;
        public string fi_size;
        public string fi_regdate;
    }

    public class CMK021: CMKHeader
    {
        /// <summary>
        /// OrderList is nested, so outside this class it is named CMK021.OrderList; every amount
        /// and date in it is a string and must be parsed before any arithmetic or ordering.
        /// </summary>
        public List<OrderList> order_list;
        
        public class OrderList
        {

            public string payment;
            public string od_regdate;
            public string od_num;
            public string od_delivery_type;
            public string od_status;

            public string od_total_amount;
            public string od_paydate;
        } 
    }
    public class CMK023 : CMKHeader
    {
        /// <summary>
        /// List&lt;List&gt; resolves to System.Collections.Generic.List&lt;T&gt; of the nested
        /// CMK023.List: the nested class takes no type arguments, so the one-argument name still
        /// finds the generic list. CMK038, CMK039, CMK100 and CMK101 use the same pattern.
        /// </summary>
        public List<List> list;
        public class List
        {
            public string sp_idx;
            public string sp_name;
            public string sp_name_category;
            public string sp_category;
            public string sp_update;
            public string sp_order_status;
            public string sp_sale_status;
            public string sp_tel;
            public string sp_safe_tel;
            public string sp_addr1;
            public string sp_addr2;
            public string sp_origin;
            public string sp_delivery_type;
            public string sp_packing_discount;
            public string sp_reservation_people_cnt;
            public string mb_saupja;
            public string sp_x_pos;
            public string sp_y_pos;

            /// <summary>
            /// Hours are strings split into hour and minute parts per slot; slots 1 to 3 also carry
            /// an *_all field, and slots 4 to 7 do not.
            /// </summary>
            public string sp_time1_all;
            public string sp_time1_start_hour;
            public string sp_time1_start_min;
            public string sp_time1_end_hour;
            public string sp_time1_end_min;

            public string sp_time2_all;
            public string sp_time2_start_hour;
            public string sp_time2_start_min;
            public string sp_time2_end_hour;
            public string sp_time2_end_min;

            public string sp_time3_all;
            public string sp_time3_start_hour;
            public string sp_time3_start_min;
            public string sp_time3_end_hour;
            public string sp_time3_end_min;

            public string sp_time4_start_hour;
            public string sp_time4_start_min;
            public string sp_time4_end_hour;
            public string sp_time4_end_min;

            public string sp_time5_start_hour;
            public string sp_time5_start_min;
            public string sp_time5_end_hour;
            public string sp_time5_end_min;

            public string sp_time6_start_hour;
            public string sp_time6_start_min;
            public string sp_time6_end_hour;
            public string sp_time6_end_min;

            public string sp_time7_start_hour;
            public string sp_time7_start_min;
            public string sp_time7_end_hour;
            public string sp_time7_end_min;

            public string sp_sale_status_type;
            public string sp_sale_status_start_time;
            public string sp_sale_status_end_time;
        }
        
    }
    public class CMK025 : CMKHeader
    {
        public Data data;
        public class Data
        {
            /// <summary>
            /// Holds a single TimeList object, not a collection, unlike the four list fields beside
            /// it.
            /// </summary>
            public TimeList time_list;
            public List<CouponList> coupon_list;
            public List<RocketList> rocket_list;
            public List<StampList> stamp_list;
            public List<StampMenuList> stamp_menu_list;
           
        }
        public class TimeList
        {
            public string hour;
            public string sale;
            public string sale_time;
            public string ts_start_day;
            public string ts_end_day;
        }
        public class CouponList
        {
            public string cp_idx;
            public string cp_use;
            public string cp_make_max;
            public string cp_price;
            public string cp_period_use;
        }
        public class RocketList
        {
            public string rocket_time;
            public string sp_rocket_time;
            public string rocket_count;

        }
        public class StampList
        {
            public string sts_status;
            public string ssb_idx;
            public string sts_publication_cnt;
            public string sts_free;
        }
        public class StampMenuList
        {
            public string ssb_idx;
            public string sm_name;
            public string ssb_price;
        }
    }
    public class CMK026 : CMKHeader
    {
        /// <summary>
        /// The list field and each Rocket's string field share the name rocket_cnt:
        /// response.rocket_cnt is the list, and item.rocket_cnt is a string.
        /// </summary>
        public List<Rocket> rocket_cnt;
        public class Rocket
        {
            public string sp_idx;
            public string rocket_cnt;
        }
    }
    public class CMK036 : CMKHeader
    {
        
    }
    public class CMK037 : CMKHeader
    {
        /// <summary>
        /// Data and DataSub here are the nested CMK037 types, not the namespace-level order Data
        /// and DataSub that CMK043 and CMK055 use.
        /// </summary>
        public Data data;
        public List<DataSub> data_sub;
        public class Data
        {
            

            public string cp_use;
            public string sp_idx;
            public string cp_idx;
            public string cp_e_date;
            public string cp_make_max;
            public string cp_use_cnt;
            public string cp_price;

        }
        /// <summary>
        /// Holds only the field aaa, so a list of these cannot take items of the namespace-level
        /// DataSub.
        /// </summary>
        public class DataSub
        {
            public string aaa;
        }
    }
    public class CMK038 : CMKHeader
    {
        public List<List> list;
        public class List
        {
            public string sts_idx;
            public string sts_status;
            public string sp_idx;
            public string sts_regdate;
            public string sts_publication_cnt;
            public string sts_use_cnt;
            public string cnt;
        }
    }
    public class CMK039 : CMKHeader
    {
        public Data data;
        public List<List> list;
        public class Data
        {
            public string bd_idx;  
        }
        public class List
        {
            public string bd_idx;
        }
    }

    public class CMK041 : CMKHeader
    {
        public string type;
        /// <summary>
        /// Each Order pairs one namespace-level Data with its DataSub lines.
        /// </summary>
        public List<Order> list;

    }

    /// <summary>
    /// Groups the same two parts that CMK043 and CMK055 carry directly, but without the CMKHeader
    /// fields.
    /// </summary>
    public class Order
    {
        public Data data;
        public List<DataSub> data_sub;
    }
    public class CMK042 : CMKHeader
    {
        public string result;
        public string result_text;
        /// <summary>
        /// No nested Data is declared in this class, so this field is the namespace-level order
        /// Data with its "" defaults.
        /// </summary>
        public Data data;
    }
    public class CMK043 : CMKHeader
    {
        public Data data;
        public List<DataSub> data_sub;
    }
    public class CMK044 : CMKHeader
    {
        public string versionCode;
        public string version;
    }
    public class CMK045 : CMKHeader
    {
        public string versionCode;
        public string version;
    }
    public class CMK048 : CMKHeader
    {
        public string versionCode;
        public string version;
    }
    public class CMK055 : CMKHeader
    {
        /// <summary>
        /// type is an int here, while the header codes are strings.
        /// </summary>
        public int type;
        /// <summary>
        /// The constructor leaves this null. IsOrderComplete, DeliveryType and every
        /// UpdateDeliveryStatus overload dereference it, so it must be assigned first or they throw
        /// NullReferenceException.
        /// </summary>
        public Data data;
        public List<DataSub> data_sub; 

        /// <summary>
        /// Starts data_sub as an empty list, so callers can add to it or iterate it without a null
        /// check until another list, or null, is assigned over it.
        /// </summary>
        public CMK055()
        {
            this.data_sub = new List<DataSub>();
        }

        /// <summary>
        /// Applies the same rule as Data.IsOrderComplete, read through this.data, so the two must
        /// be changed together. Only od_status "4" or "5" gives true. "1" to "3", the initial ""
        /// and any other text give false. The comparison is exact, so "04" or " 4" count as not
        /// complete.
        /// </summary>
        public bool IsOrderComplete
        {
            get
            {
                if (this.data.od_status == "1" || this.data.od_status == "2" || this.data.od_status == "3")
                {
                    return false;
                }


                if (this.data.od_status == "4" || this.data.od_status == "5")
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// pickupCount and the three flags below are not part of data; they start at 0 and false,
        /// and nothing in this class changes them.
        /// </summary>
        public  int pickupCount { get; set; }

        public  bool PosAccept { get; set; }

        public bool PosComplete { get; set; }

        public bool IsPrinted { get; set; }


        /// <summary>
        /// Recomputed on every read from data.od_delivery_type through StringExtenstions.ToInteger,
        /// so it stores nothing and reflects the current string.
        /// </summary>
        public int DeliveryType
        {
            get
            {
                return Lanvero.POS.Class.StringExtenstions.ToInteger(this.data.od_delivery_type);
            }
        }

        /// <summary>
        /// A call with two strings resolves to this overload. Its order is company index then
        /// status, the reverse of the status-first overloads below, so swapped arguments put the
        /// status into dc_idx. These setters write plain properties, so PropertyChanged does not
        /// fire.
        /// </summary>
        public void UpdateDeliveryStatus(string deliveryCompanyIndex, string deliveryStatus)
        {
            this.data.dor_status = deliveryStatus;
            this.data.dc_idx = deliveryCompanyIndex;
        }

        /// <summary>
        /// Stores riderArriveTime as text, so 15 becomes "15" in rider_arrive_time; a call with a
        /// string and an int resolves here rather than to the two-string form.
        /// </summary>
        public void UpdateDeliveryStatus(string deliveryStatus, int riderArriveTime)
        {
            this.data.dor_status = deliveryStatus;
            this.data.rider_arrive_time = riderArriveTime.ToString();
        }

        /// <summary>
        /// Changes only dor_status and leaves dc_idx and rider_arrive_time as they were.
        /// </summary>
        public void UpdateDeliveryStatus(string deliveryStatus)
        {
            this.data.dor_status = deliveryStatus;
        }
    }
    /// <summary>
    /// Every string property starts as "" (status as "0"), so a newly built Data has no null
    /// strings; OdStatus is the only property that raises PropertyChanged.
    /// </summary>
    public class Data : NotifyClass
    {

        public string od_idx { get; set; } = "";
        public string od_num { get; set; } = "";
        public string od_status { get; set; } = "";
        /// <summary>
        /// Wraps od_status and raises PropertyChanged("OdStatus"). Writing od_status directly
        /// changes the same value without notice, so listeners bound to OdStatus refresh only when
        /// this setter is used. IsOrderComplete gets no notification of its own.
        /// </summary>
        public string OdStatus
        {
            get => od_status; set
            {
                od_status = value;
                OnPropertyChanged("OdStatus");

            }
        }
        /// <summary>
        /// Decided by od_status alone: "4" or "5" give true, and "1" to "3" and every other value,
        /// including the initial "", give false. For example, setting OdStatus = "5" turns this to
        /// true.
        /// </summary>
        public bool IsOrderComplete
        {            
            get
            {
                if (this.od_status == "1" || this.od_status == "2" || this.od_status == "3")
                {
                    return false;
                }


                if (this.od_status == "4" || this.od_status == "5"  )
                {
                    return true;
                }

                return false;
            }
        }
        public string mb_idx { get; set; } = "";
        public string mb_id { get; set; } = "";
        public string od_title { get; set; } = "";
        public string od_addr1 { get; set; } = "";
        public string od_addr2 { get; set; } = "";
        public string od_addr3 { get; set; } = "";
        public string od_delivery_type { get; set; } = "";
        public string dc_idx { get; set; } = "";
        public string od_pay_type { get; set; } = "";
        public string sts_idx { get; set; } = "";
        public string od_paymethod { get; set; } = "";
        /// <summary>
        /// Money amounts are strings; sums or comparisons need parsing first, and the default "" is
        /// not a number.
        /// </summary>
        public string od_pay_amount { get; set; } = "";
        public string od_amount { get; set; } = "";
        public string od_delivery_amount { get; set; } = "";
        public string od_stemp_amount { get; set; } = "";
        public string od_point_amount { get; set; } = "";
        public string od_time_amount { get; set; } = "";
        public string od_okcash_amount { get; set; } = "";
        public string od_coupon_amount { get; set; } = "";
        public string od_zeropay_amount { get; set; } = "";
        public string od_adm_coupon_amount { get; set; } = "";
        public string od_adm_coupon_amount2 { get; set; } = "";
        public string od_adm_coupon_amount3 { get; set; } = "";
        public string od_packing_amount { get; set; } = "";
        public string od_dgb_amount { get; set; } = "";
        public string od_frequent_cash_amount { get; set; } = "";
        public string od_total_amount { get; set; } = "";
        public string sp_idx { get; set; } = "";
        public string od_ipgum_bank { get; set; } = "";
        public string od_ipgum_name { get; set; } = "";
        public string od_ipgum_num { get; set; } = "";
        public string od_tno { get; set; } = "";
        public string od_rno { get; set; } = "";
        public string od_bank { get; set; } = "";
        public string od_regdate { get; set; } = "";
        public string od_paydate { get; set; } = "";
        public string od_zip { get; set; } = "";
        public string od_addr_del { get; set; } = "";
        public string od_hp { get; set; } = "";
        public string od_lat { get; set; } = "";
        public string od_lng { get; set; } = "";
        public string od_safe_hp { get; set; } = "";
        public string od_safe_hp_yn { get; set; } = "";
        public string od_msg { get; set; } = "";
        public string od_subpay_hp { get; set; } = "";
        public string od_subpay_time { get; set; } = "";
        public string od_coupon { get; set; } = "";
        public string od_adm_coupon { get; set; } = "";
        public string od_adm_coupon2 { get; set; } = "";
        public string od_adm_coupon3 { get; set; } = "";
        public string cpl_idx { get; set; } = "";
        public string cpl_idx_adm { get; set; } = "";
        public string cpl_idx_adm2 { get; set; } = "";
        public string cpl_idx_adm3 { get; set; } = "";
        public string fc_idx { get; set; } = "";
        public string rd_idx { get; set; } = "";
        public string od_okcash_number { get; set; } = "";
        public string od_delivery_time { get; set; } = "";
        public string od_flag { get; set; } = "";
        public string od_cancel_type { get; set; } = "";
        public string od_bizalarm { get; set; } = "";
        public string od_reviewed { get; set; } = "";
        public string od_review_cancel { get; set; } = "";
        public string od_review_point { get; set; } = "";
        public string od_order_point { get; set; } = "";
        public string od_saupja { get; set; } = "";
        public string shop_settle_date { get; set; } = "";
        public string od_reservation_date { get; set; } = "";
        public string od_reservation_people { get; set; } = "";
        public string od_cashbill_trade { get; set; } = "";
        public string od_cashbill_identity_num { get; set; } = "";
        public string od_cashbill_status { get; set; } = "";
        public string od_cashbill_chk { get; set; } = "";
        public string od_disposable_chk { get; set; } = "";
        public string od_rider_memo { get; set; } = "";
        public string od_recevie { get; set; } = "";
        public string od_manager { get; set; } = "";
        public string od_show { get; set; } = "";
        public string dor_status { get; set; } = "";

        public string dor_regdate { get; set; } = "";
        public string od_delivery_receive_time { get; set; } = "";
        /// <summary>
        /// Most amount fields above have a *_market twin here, but od_dgb_amount and
        /// od_frequent_cash_amount do not; nothing in this class keeps any twin in step with its
        /// pair.
        /// </summary>
        public string market_od_idx { get; set; } = "";
        public string od_shop_cnt { get; set; } = "";
        public string od_amount_market { get; set; } = "";
        public string od_delivery_amount_market { get; set; } = "";
        public string od_stemp_amount_market { get; set; } = "";
        public string od_point_amount_market { get; set; } = "";
        public string od_time_amount_market { get; set; } = "";
        public string od_okcash_amount_market { get; set; } = "";
        public string od_coupon_amount_market { get; set; } = "";
        public string od_zeropay_amount_market { get; set; } = "";
        public string od_adm_coupon_amount_market { get; set; } = "";
        public string od_adm_coupon_amount2_market { get; set; } = "";
        public string od_adm_coupon_amount3_market { get; set; } = "";
        public string od_packing_amount_market { get; set; } = "";
        public string od_total_amount_market { get; set; } = "";
        public string od_use_bowl { get; set; } = "";
        public string od_use_bowl_alram { get; set; } = "";
        public string od_use_bowl_status { get; set; } = "";
        public string od_use_bowl_cancel_msg { get; set; } = "";
        public string od_is_free { get; set; } = "";
        public string od_is_frequent { get; set; } = "";
        public string od_fc_save { get; set; } = "";
        public string od_is_where { get; set; } = "";
        public string sp_mb_idx { get; set; } = "";
        public string fc_idx2 { get; set; } = "";
        public string rider_arrive_time { get; set; } = "";
        /// <summary>
        /// The only property with a non-empty default, "0".
        /// </summary>
        public string status { get; set; } = "0";
        public string token { get; set; } = "";
    }
    /// <summary>
    /// A single order line. Its strings default to "", and sb_price, the only int, starts at 0.
    /// </summary>
    public class DataSub
    {
        public string odl_idx { get; set; } = "";
        public string od_idx { get; set; } = "";
        public string sb_idx { get; set; } = "";
        public string odl_regdate { get; set; } = "";
        public string mb_id { get; set; } = "";
        public string sp_idx { get; set; } = "";
        public string st_idx { get; set; } = "";
        public string sm_idx { get; set; } = "";
        public string sts_idx { get; set; } = "";
        public string sb_name { get; set; } = "";
        public string sb_cnt { get; set; } = "";
        public string ts_idx { get; set; } = "";
        public string sb_timesale_start { get; set; } = "";
        public string sb_timesale_end { get; set; } = "";
        public string sb_persent { get; set; } = "";
        public string sb_status { get; set; } = "";
        public string sb_menucode { get; set; } = "";
        public string sb_isset { get; set; } = "";
        public string sb_comment { get; set; } = "";
        public string sb_market_status { get; set; } = "";
        public string mk_idx { get; set; } = "";
        public string sb_update { get; set; } = "";
        public string sm_img { get; set; } = "";
        public int sb_price { get; set; }
        /// <summary>
        /// A public field rather than a property, with no initializer, so it is null until assigned
        /// and code iterating it must check for null; being a field, it is not seen by
        /// property-based data binding.
        /// </summary>
        public List<Option> option;
    }
    /// <summary>
    /// Every option value, prices included, is a string with a default of "".
    /// </summary>
    public class Option
    {
        public string sbl_idx { get; set; } = "";
        public string sb_idx { get; set; } = "";
        public string ssb_idx { get; set; } = "";
        public string ssb_num { get; set; } = "";
        public string sbl_name { get; set; } = "";
        public string sbl_group_name { get; set; } = "";
        public string sbl_num { get; set; } = "";
        public string sbl_type { get; set; } = "";
        public string sbl_price { get; set; } = "";
        public string sbl_sale { get; set; } = "";
        public string sbl_price_sale { get; set; } = "";
        public string sbl_regdate { get; set; } = "";
        public string sbl_menucode { get; set; } = "";
        public string sbl_change_type { get; set; } = "";
    }

    /// <summary>
    /// Base for bindable entities. OnPropertyChanged is public, so any code can raise the event for
    /// any name, and nothing checks that the name matches a real property.
    /// </summary>
    public class NotifyClass : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            // With no subscriber the event is null and the call does nothing; otherwise handlers
            // receive this object as sender.
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    public class CMK056 : CMKHeader
    {
        public string versionCode;
        public string version;
    }
    public class CMK059 : CMKHeader
    {
        /// <summary>
        /// Uses the same names as Data.od_status and od_delivery_time, but nothing in this class
        /// copies them into a Data instance.
        /// </summary>
        public string od_status  ;
        public string od_delivery_time ;
    }


    public class CMK100 : CMKHeader
    {
        public List<List> list;
        public class List
        {
            public string dc_idx;
            public string dc_name;
        }
    }

    public class CMK101 : CMKHeader
    {
        public List<List> list;
        public class List
        {
            public string dc_idx;
            public string dc_name;
            public string dsl_idx;
            public string dsl_alias;
            public string dsl_main;
        }
    }
    public class CMK102 : CMKHeader
    {
        public string versionCode;
        public string version;
    }
    public class CMK103 : CMKHeader
    {
        public string versionCode;
        public string version;
    }
    public class CMK104 : CMKHeader
    {
        public string versionCode;
        public string version;
    }
    public class CMK105 : CMKHeader
    {
        public string versionCode;
        public string version;
    }
    public class CMK106 : CMKHeader
    {
        /// <summary>
        /// The list is held in resultData rather than data, as the nested CMK106.Data type.
        /// </summary>
        public List<Data> resultData;
        public class Data
        {
            public string store_name;
            public string store_deposit;
            public string store_code;
        }
    }
    public class CMK107 : CMKHeader
    {
        
    }

    public class CMK108 : CMKHeader
    {
        
    }

    public class CMK120 : CMKHeader
    {
        /// <summary>
        /// code is an int property held beside the inherited string resultCode; the two are
        /// separate values.
        /// </summary>
        public int code { get; set; }
        public BroadCaseResult data { get; set; }
    }

    /// <summary>
    /// success is a bool property and stays false if it is not set.
    /// </summary>
    public class BroadCaseResult
    {
        public bool success { get; set; }
        public string send_to { get; set; }
    }

    public class CMK119 : CMKHeader
    {
        
    }

    public class CMK118 : CMKHeader
    {
        /// <summary>
        /// default_shop_list and each Data.shop_list both use the nested ShopData type, so the same
        /// shop shape appears at two levels.
        /// </summary>
        public List<Data> list;
        public List<ShopData> default_shop_list;
        public class Data
        {
            public string fc_idx;
            public string mb_idx;
            public string fc_use;
            public string fc_show;
            public string fc_save;
            public string fc_regdate;
            public string fc_editdate;

            public string fc_start_day;
            public List<ShopData> shop_list;
        }

        public class ShopData
        {
            public string sp_idx;
            public string sp_name;
            public string sp_category_name;
            public string current_frequent;
            public string fc_save;
            public string fc_use;

            /// <summary>
            /// Counts are strings too, so cnt, re_cnt and per_cnt need parsing before arithmetic.
            /// </summary>
            public string cnt;
            public string re_cnt;
            public string per_cnt;

            public string main_img;
            public string main_img_thumb;
        }
    }

    public class CMK109 : CMKHeader
    {
        public List<Data> list;
        public class Data
        {
            public string pal_idx;
            public string mb_idx;
            public string od_num;

            public string pal_log;
            public string pal_regdate;
        }
    }

}
