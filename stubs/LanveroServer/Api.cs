// Stand-in for the Lanvero platform server (see Program.cs): the HTTP calls the POS makes.
// Each route runs under lock(State); a business error is thrown as StubError and answered as
// {resultCode, resultMsg} with HTTP 200. Changes the POS makes itself are never pushed back as type 1.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;

namespace LanveroServer
{
    public partial class StubServer
    {
        // an SMS code lives 3 minutes; a phone login needs a successful check within the last 5
        public static readonly TimeSpan SmsCodeLife = TimeSpan.FromMinutes(3);
        public static readonly TimeSpan SmsLoginWindow = TimeSpan.FromMinutes(5);

        private readonly Random _random = new Random();

        private void AddApiRoutes()
        {
            // login, member
            _routes["cmk004_hp_send_certify.php"] = SendSmsCode;
            _routes["cmk005_hp_certify.php"] = CheckSmsCode;
            _routes["cmk006_login.php"] = Login;
            _routes["cmk008_get_member_info.php"] = MemberInfo;

            // shops
            _routes["cmk023_shop_list.php"] = f =>
            {
                GetMember(F(f, "mb_idx"));
                ExpirePauses();
                return new { resultCode = "1", resultMsg = "ok", list = State.shops.Where(s => s.mb_idx == F(f, "mb_idx")).ToList() };
            };
            _routes["cmk048_shop.php"] = ShopSetting;
            _routes["cmk056_sale_status_change.php"] = f =>
            {
                var shop = OwnShop(F(f, "mb_idx"), F(f, "sp_idx"));
                string status = F(f, "status");
                int.TryParse(F(f, "end_time_min"), out int minutes);
                ChangeSaleStatus(shop, status == "SALE" || status == "1", F(f, "type"), minutes);
                return Ok("변경되었습니다");
            };

            // orders
            _routes["cmk041_order_list_pos.php"] = f =>
            {
                GetMember(F(f, "mb_idx"));
                var list = State.orders.Where(o => o.data.sp_mb_idx == F(f, "mb_idx") && InDays(o.data.od_regdate, F(f, "s_day"), F(f, "e_day"))).ToList();
                return new { resultCode = "1", resultMsg = "ok", list };
            };
            _routes["cmk043_order_view.php"] = f =>
            {
                var o = OwnOrder(F(f, "mb_idx"), F(f, "od_idx"));
                return new { resultCode = "1", resultMsg = "ok", o.data, o.data_sub };
            };
            _routes["cmk043_order_ok.php"] = f =>
            {
                var o = OwnOrder(F(f, "mb_idx"), F(f, "od_idx"), F(f, "sp_idx"));
                if (o.data.od_status != "1" && o.data.od_status != "2")
                    throw new StubError("-1032", "이미 처리된 주문입니다");
                o.data.od_status = "3";
                if (int.TryParse(F(f, "od_delivery_time"), out int minutes) && minutes > 0)
                    o.data.od_delivery_time = minutes.ToString();
                return new { resultCode = "1", resultMsg = "주문이 접수되었습니다", o.data, o.data_sub };
            };
            _routes["cmk044_order_delevery_complete.php"] = f =>
            {
                var o = OwnOrder(F(f, "mb_idx"), F(f, "od_idx"), F(f, "sp_idx"));
                if (o.data.od_status != "3")
                    throw new StubError("-1", "접수된 주문만 완료할 수 있습니다");
                o.data.od_status = "4";
                return Ok("주문이 완료되었습니다");
            };
            _routes["cmk045_order_cancel.php"] = f =>
            {
                var o = OwnOrder(F(f, "mb_idx"), F(f, "od_idx"), F(f, "sp_idx"));
                if (o.data.od_status == "4" || o.data.od_status == "5")
                    throw new StubError("512", "이미 처리된 주문입니다");
                o.data.od_status = "5";
                o.data.od_cancel_type = F(f, "od_cancel_type");
                return new { resultCode = "ok", resultMsg = "주문이 취소되었습니다" };
            };
            _routes["cmk059_order_check.php"] = f =>
            {
                var o = OwnOrder(F(f, "mb_idx"), F(f, "od_idx"), F(f, "sp_idx"));
                return new { resultCode = "1", resultMsg = "ok", o.data.od_status, o.data.od_delivery_time };
            };

            // sales history
            _routes["cmk021_myhome_week_price.php"] = f =>
            {
                GetMember(F(f, "mb_idx"));
                var list = State.orders.Where(o => o.data.sp_mb_idx == F(f, "mb_idx") && InDays(o.data.od_regdate, F(f, "start_date"), F(f, "end_date"))).ToList();
                var done = list.Where(o => o.data.od_status == "4").ToList();
                return new
                {
                    resultCode = "1",
                    resultMsg = "ok",
                    order_list = list.Select(o => new { payment = o.data.od_paymethod, o.data.od_regdate, o.data.od_num, o.data.od_delivery_type, o.data.od_status, o.data.od_total_amount, o.data.od_paydate }),
                    total_amount = done.Sum(o => ToInt(o.data.od_total_amount)).ToString(),
                    total_count = done.Count.ToString()
                };
            };

            // alarm log
            _routes["cmk108_alram_log_insert.php"] = f =>
            {
                GetMember(F(f, "mb_idx"));
                State.alarms.Add(new Alarm { pal_idx = State.NewIdx(), mb_idx = F(f, "mb_idx"), od_num = F(f, "od_num"), od_idx = F(f, "od_idx"), pal_log = F(f, "pal_log"), pal_regdate = StubState.Now() });
                return Ok("ok");
            };
            _routes["cmk109_alram_log_list.php"] = f =>
            {
                GetMember(F(f, "mb_idx"));
                var list = State.alarms.Where(a => a.mb_idx == F(f, "mb_idx")).Reverse().ToList();
                return new { resultCode = "1", resultMsg = "ok", list };
            };

            AddAgencyRoutes();
            AddPromotionRoutes();

            // boards: "1" first load, "2" the client holds the same posts, "3" they changed
            _routes["cmk014_borad_list.php"] = f =>
            {
                string code = F(f, "bc_code");
                if (code != "new" && code != "tip" && code != "notice" && code != "update")
                    throw new StubError("-1", "잘못된 게시판입니다");
                var list = State.boards.Where(b => b.bc_code == code).OrderByDescending(b => ToInt(b.bd_idx)).ToList();
                var known = F(f, "all_bd_idx").Split(',').Where(s => s != "").OrderBy(s => s).ToList();
                string result = known.Count == 0 ? "1" : known.SequenceEqual(list.Select(b => b.bd_idx).OrderBy(s => s)) ? "2" : "3";
                return new { resultCode = result, resultMsg = "ok", list };
            };

        }

        // ---- login ----

        private object SendSmsCode(NameValueCollection f)
        {
            string hp = Phone(F(f, "mb_hp"));
            if (hp == "" || !State.members.Any(m => Phone(m.mb_hp) == hp))
                throw new StubError("-1", "등록되지 않은 휴대폰 번호입니다");
            string code = _random.Next(0, 1000000).ToString("D6");
            State.smsCodes[hp] = new SmsCode { code = code, sent = DateTime.Now };
            // The code is only written to the stub's log, not sent by SMS, so a tester reads it
            // from the log to finish a phone login.
            Log($"SMS to {hp}: 인증번호 {code}");
            return Ok("인증번호가 발송되었습니다");
        }

        private object CheckSmsCode(NameValueCollection f)
        {
            string hp = Phone(F(f, "mb_hp"));
            if (!State.smsCodes.TryGetValue(hp, out var sms) || sms.code != F(f, "mb_auth_no"))
                throw new StubError("-1", "인증번호가 일치하지 않습니다");
            if (DateTime.Now - sms.sent > SmsCodeLife)
                throw new StubError("-2", "인증 시간이 초과되었습니다. 인증번호를 다시 받아주세요");
            State.smsCodes.Remove(hp);
            State.smsVerified[hp] = DateTime.Now;
            return Ok("인증되었습니다");
        }

        private object Login(NameValueCollection f)
        {
            Member m;
            if (F(f, "type") == "1")
            {
                string hp = Phone(F(f, "mb_hp"));
                m = State.members.Find(x => hp != "" && Phone(x.mb_hp) == hp);
                if (m == null)
                    throw new StubError("-1", "등록되지 않은 휴대폰 번호입니다");
                if (!State.smsVerified.TryGetValue(hp, out var at) || DateTime.Now - at > SmsLoginWindow)
                    throw new StubError("-2", "휴대폰 인증을 먼저 해주세요");
                State.smsVerified.Remove(hp);
            }
            else
            {
                m = State.members.Find(x => x.mb_id == F(f, "mb_id"));
                if (m == null || m.mb_pass != F(f, "mb_pass"))
                    throw new StubError("-1", "아이디 또는 비밀번호가 일치하지 않습니다");
            }
            return LoginReply(m, F(f, "device_uuid"));
        }

        // auto-login: the member by phone (type 1) or id; a token, when sent, must be one the server gave
        private object MemberInfo(NameValueCollection f)
        {
            string hp = Phone(F(f, "mb_hp"));
            var m = F(f, "type") == "1" ? State.members.Find(x => hp != "" && Phone(x.mb_hp) == hp) : State.members.Find(x => x.mb_id == F(f, "mb_id"));
            if (m == null)
                throw new StubError("-1", "회원 정보를 찾을 수 없습니다");
            string token = F(f, "AccessToken");
            if (token != "" && !State.logins.Any(l => l.token == token && l.mb_idx == m.mb_idx))
                throw new StubError("-2", "로그인 정보가 만료되었습니다. 다시 로그인 해주세요");
            return LoginReply(m, F(f, "uuid"));
        }

        private object LoginReply(Member m, string deviceUuid)
        {
            var login = new LoginSession { token = Guid.NewGuid().ToString("N"), mb_idx = m.mb_idx, device_uuid = deviceUuid, regdate = StubState.Now() };
            State.logins.Add(login);
            return new
            {
                resultCode = "1",
                resultMsg = "로그인 되었습니다",
                m.is_master,
                AccessToken = login.token,
                AccessID = m.mb_id,
                data = new
                {
                    m.mb_idx, m.mb_id, m.mb_name, m.mb_email, m.mb_hp, m.mb_saupja, m.mb_com_name, m.mb_uptae,
                    m.mb_jongmok, m.mb_bank, m.mb_bank_num, m.mb_account_holder, m.mb_level, m.mb_status, m.sp_bcode
                }
            };
        }

        // ---- shops ----

        // type 1 origin text, 2 order types (digits 10000 delivery, 1000 pickup, 100 visit, 10 reservation, 1 table),
        // 3 pickup discount, 4 reservation people limit
        private object ShopSetting(NameValueCollection f)
        {
            var shop = OwnShop(F(f, "mb_idx"), F(f, "sp_idx"));
            switch (F(f, "type"))
            {
                case "1":
                    shop.sp_origin = F(f, "sp_origin");
                    break;
                case "2":
                    if (!Regex.IsMatch(F(f, "sp_delivery_type"), "^[01]{1,5}$"))
                        throw new StubError("-1", "주문 유형 값이 올바르지 않습니다");
                    shop.sp_delivery_type = int.Parse(F(f, "sp_delivery_type")).ToString();
                    break;
                case "3":
                    shop.sp_packing_discount = Amount(F(f, "sp_packing_discount"), "포장 할인 금액이 올바르지 않습니다");
                    break;
                case "4":
                    shop.sp_reservation_people_cnt = Amount(F(f, "sp_reservation_people_cnt"), "예약 인원이 올바르지 않습니다");
                    break;
                default:
                    throw new StubError("-1", "잘못된 요청입니다");
            }
            shop.sp_update = StubState.Now();
            return Ok("변경되었습니다");
        }

        // open, or paused: type 1 without end, 2 and 3 until now + minutes; pushes type 11 to the owner
        private void ChangeSaleStatus(Shop shop, bool open, string type, int minutes)
        {
            if (open)
            {
                shop.sp_sale_status = "SALE";
                shop.sp_sale_status_type = "0";
                shop.sp_sale_status_start_time = shop.sp_sale_status_end_time = "";
            }
            else
            {
                if (type != "0" && type != "1" && type != "2" && type != "3")
                    throw new StubError("-1", "일시정지 유형이 올바르지 않습니다");
                if ((type == "2" || type == "3") && minutes <= 0)
                    throw new StubError("-1", "일시정지 시간이 올바르지 않습니다");
                shop.sp_sale_status = "STOP";
                shop.sp_sale_status_type = type;
                shop.sp_sale_status_start_time = StubState.Now();
                shop.sp_sale_status_end_time = type == "2" || type == "3" ? DateTime.Now.AddMinutes(minutes).ToString("yyyy-MM-dd HH:mm:ss") : "";
            }
            shop.sp_update = StubState.Now();
            Push(shop.mb_idx, new { type = "11", data = new { shop.sp_idx, shop.sp_sale_status, shop.sp_sale_status_type } });
            // a pause for auto-cancelled orders (type 3) is also pushed as type 8, the forced pause the POS announces
            if (!open && type == "3") Push(shop.mb_idx, new { type = "8", data = new[] { new { shop.mb_idx } } });
        }

        // timed pauses whose end has passed open again
        private void ExpirePauses()
        {
            foreach (var shop in State.shops.Where(s => s.sp_sale_status != "SALE" && s.sp_sale_status_end_time != "").ToList())
            {
                if (DateTime.TryParse(shop.sp_sale_status_end_time, out var end) && end <= DateTime.Now)
                    ChangeSaleStatus(shop, true, "0", 0);
            }
        }

        // ---- helpers ----

        private static string F(NameValueCollection f, string key) => f[key] ?? "";
        private static string Phone(string s) => (s ?? "").Replace("-", "").Trim();
        private static int ToInt(string s) => int.TryParse(s, out int n) ? n : 0;
        private static object Ok(string msg) => new { resultCode = "1", resultMsg = msg };

        private static string Amount(string s, string error)
        {
            if (!int.TryParse(s, out int n) || n < 0)
                throw new StubError("-1", error);
            return n.ToString();
        }

        // a date-time inside a day range given as yyyy-MM-dd[…] or yyyyMMdd; an empty end is open
        private static bool InDays(string dateTime, string from, string to)
        {
            string day = Day(dateTime);
            return (from == "" || string.CompareOrdinal(day, Day(from)) >= 0) && (to == "" || string.CompareOrdinal(day, Day(to)) <= 0);
        }

        private static string Day(string s) => Regex.IsMatch(s, @"^\d{8}$") ? s.Insert(6, "-").Insert(4, "-") : s.Substring(0, Math.Min(10, s.Length));

        private Member GetMember(string mbIdx)
        {
            return State.members.Find(m => m.mb_idx == mbIdx) ?? throw new StubError("-1", "회원 정보를 찾을 수 없습니다");
        }

        private Shop OwnShop(string mbIdx, string spIdx)
        {
            GetMember(mbIdx);
            return State.shops.Find(s => s.sp_idx == spIdx && s.mb_idx == mbIdx) ?? throw new StubError("-1", "매장을 찾을 수 없습니다");
        }

        private Order OwnOrder(string mbIdx, string odIdx, string spIdx = "")
        {
            GetMember(mbIdx);
            return State.orders.Find(o => o.data.od_idx == odIdx && o.data.sp_mb_idx == mbIdx && (spIdx == "" || o.data.sp_idx == spIdx))
                ?? throw new StubError("-1", "주문을 찾을 수 없습니다");
        }
    }
}
